using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace myshared
{
	/// <summary>
	/// Reads and writes one INI file through the Win32 profile API. A path without a directory is
	/// resolved by Windows against the Windows directory, not the working directory.
	/// </summary>
	class IniFile
	{
		#region API functions

		[DllImport("kernel32", EntryPoint = "WritePrivateProfileString", SetLastError = true)]
		private static extern int WritePrivateProfileString(string section, string key, string value, string fileName);
		/// <summary>
		/// With the int overloads, passing 0 marshals as a null pointer. A null value deletes the
		/// key, and a null key deletes the whole section.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "WritePrivateProfileString", SetLastError = true)]
		private static extern int WritePrivateProfileString(string section, string key, int value, string fileName);
		[DllImport("kernel32", EntryPoint = "WritePrivateProfileString", SetLastError = true)]
		private static extern int WritePrivateProfileString(string section, int key, string value, string fileName);
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string fileName);
		/// <summary>
		/// With a null key or section, the result buffer receives a list of names, each ending in a
		/// null byte, with ANSI characters.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string section, int key, string defaultValue, [MarshalAs(UnmanagedType.LPArray)] byte[] result, int size, string fileName);
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(int section, string key, string defaultValue, [MarshalAs(UnmanagedType.LPArray)] byte[] result, int size, string fileName);

		#endregion

		#region Local variables

		private string fileName;

		#endregion

		#region Constructors

		public IniFile(string fileName)
		{
			this.fileName = fileName;
		}

		#endregion

		#region API Overloads

		#region WriteValue

		public void WriteValue(string Section, string Key, string Value)
		{
			WritePrivateProfileString(Section, Key, Value, this.fileName);
		}

		#endregion

		#region ReadValue

		public string ReadValue(string Section, string Key)
		{
			// Values longer than 254 characters are cut off, because the size counts the
			// terminator. A missing key returns an empty string, the same as an empty value.
			StringBuilder sb = new StringBuilder(255);
			GetPrivateProfileString(Section, Key, "", sb, 255, this.fileName);
			return sb.ToString();
		}

		#endregion

		#endregion

		#region Higher Level Functions

		/// <summary>
		/// Set an entry in the file, it is written as
		/// [section]
		/// entry=value
		/// </summary>
		/// <param name="section">section to write to</param>
		/// <param name="entry">entry to write</param>
		/// <param name="value">value of entry</param>
		public void SetValue(string section, string entry, object value)
		{
			// Write the value to INI file
			if (0 == WritePrivateProfileString(section, entry, value.ToString(), this.fileName))
			{
				// The parameterless Win32Exception reads the last Win32 error, which is kept only
				// because the import sets SetLastError. The value must not be null, since ToString
				// is called on it.
				throw new Win32Exception();
			}
		}

		/// <summary>
		/// Reads a value from the indicated section and entry.  This
		/// function returns null if no section or entry
		/// exists.
		/// </summary>
		/// <param name="section">Section to read from</param>
		/// <param name="entry">entry to read</param>
		/// <returns>value of entry</returns>
		public object GetValue(string section, string entry)
		{
			StringBuilder result = new StringBuilder(1024);

			// Get the value
			int size = GetPrivateProfileString(section, entry, "", result, 1024, this.fileName);
			// A size of 0 means the entry is missing or empty. Both cases return null, so the
			// typed overloads return their default for an empty entry. Values are cut to 1023
			// characters.
			if (0 == size) return null;

			return result.ToString();
		}

		/// <summary>
		/// Reads a string value from the indicated section and entry.
		/// Will return the defaultValue if the entry does not exist
		/// </summary>
		/// <param name="section">Section to read from</param>
		/// <param name="entry">entry to read</param>
		/// <param name="defaultValue">value to return if entry doesn't exist</param>
		/// <returns></returns>
		public string GetValue(string section, string entry, string defaultValue)
		{
			object o = GetValue(section, entry);
			if (o == null)
				return defaultValue;
			else
				return o.ToString();
		}

		/// <summary>
		/// Reads an integer value from the indicated section and entry.
		/// Will return the defaultValue if the entry does not exist
		/// </summary>
		/// <param name="section">Section to read from</param>
		/// <param name="entry">entry to read</param>
		/// <param name="defaultValue">value to return if entry doesn't exist</param>
		/// <returns></returns>
		public int GetValue(string section, string entry, int defaultValue)
		{
			// Parsing uses the current culture. Text that is not a number throws FormatException,
			// and out-of-range numbers throw OverflowException.
			object o = GetValue(section, entry);
			if (o == null)
				return defaultValue;
			else
				return Convert.ToInt32(o);
		}

		/// <summary>
		/// Reads a double value from the indicated section and entry.
		/// Will return the defaultValue if the entry does not exist
		/// </summary>
		/// <param name="section">Section to read from</param>
		/// <param name="entry">entry to read</param>
		/// <param name="defaultValue">value to return if entry doesn't exist</param>
		/// <returns></returns>
		public double GetValue(string section, string entry, double defaultValue)
		{
			object o = GetValue(section, entry);
			if (o == null)
				return defaultValue;
			else
				return Convert.ToDouble(o);
		}

		/// <summary>
		/// Reads an boolean value from the indicated section and entry.
		/// Will return the defaultValue if the entry does not exist
		/// </summary>
		/// <param name="section">Section to read from</param>
		/// <param name="entry">entry to read</param>
		/// <param name="defaultValue">value to return if entry doesn't exist</param>
		/// <returns></returns>
		public bool GetValue(string section, string entry, bool defaultValue)
		{
			object o = GetValue(section, entry);
			if (o == null)
				return defaultValue;
			else
			{
				// Accepts only "true" or "false", ignoring case. Text such as "1" throws
				// FormatException. Booleans written with SetValue come out as "True" or "False"
				// and read back.
				return Convert.ToBoolean(o);
			}
		}

		/// <summary>
		/// Will delete the indicated entry from the given section.
		/// </summary>
		/// <param name="section">Section containing the entry</param>
		/// <param name="entry">Entry to detele</param>
		public void RemoveEntry(string section, string entry)
		{
			if (WritePrivateProfileString(section, entry, 0, this.fileName) == 0)
			{
				throw new Win32Exception();
			}
		}

		/// <summary>
		/// Will delete the entire section from the INI file
		/// </summary>
		/// <param name="section"></param>
		public void RemoveSection(string section)
		{
			if (WritePrivateProfileString(section, 0, "", this.fileName) == 0)
			{
				throw new Win32Exception();
			}
		}

		#endregion
	}
}
