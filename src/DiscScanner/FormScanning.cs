/*
 * Shows scanning options in a modal dialog and mirrors each control into a public field. The
 * constructor builds the controls and pushes the caller's values into them in an order that
 * survives the rules linking one control to another. It then sets which controls are enabled and
 * copies the arguments into the fields. After that, each CheckedChanged or ValueChanged handler
 * rewrites its own field, and the feeder and duplex handlers also check and enable the boxes that
 * depend on them. Reset re-applies the designer defaults through the same handlers. OK and Cancel
 * only set DialogResult, so the caller learns the outcome from the dialog result, not from the
 * fields.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace DiscScanner
{
	/// <summary>
	/// Settings dialog. Its public fields follow the controls as they change, so they hold the
	/// edited values whichever button closes the dialog.
	/// </summary>
	public class FormScanning : Form
	{
		/// <summary>
		/// Container that owns the tooltip component and is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBoxResetAllCap;
		private System.Windows.Forms.CheckBox checkBoxUseADF;
		private System.Windows.Forms.CheckBox checkBoxShowIndicator;
		private System.Windows.Forms.CheckBox checkBoxShowUserInterface;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.NumericUpDown numericUpDownBrightness;
		private System.Windows.Forms.CheckBox checkBoxAutoBrightness;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown numericUpDownThreadLimit;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxMerge;
		private System.Windows.Forms.NumericUpDown numericUpDownBrightnessBackground;
		private System.Windows.Forms.CheckBox checkBoxWhiteBackgroundCompensation;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ToolTip toolTipNormalValues;
		private System.Windows.Forms.CheckBox checkBoxDetectPaper;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.NumericUpDown numericUpDownScanTimeout;
		private System.Windows.Forms.Label labelTimeOut;
		private System.Windows.Forms.CheckBox checkBoxDetectPageSize;
		private System.Windows.Forms.CheckBox checkBoxOverscan;
		private System.Windows.Forms.CheckBox checkBoxDuplex;

		/// <summary>
		/// These fields are the dialog's output. Once the constructor finishes they match the
		/// controls, and each later control change runs the handler that rewrites its field.
		/// </summary>
		public bool ShowUserInterface;
		public bool ShowIndicator;
		public bool ResetAllCap;
		public bool UseADF;
		public bool Duplex;
		public bool Merge;
		public bool DetectPaper;
		public bool Overscan;
		public bool DetectPageSize;
		public int Brightness;
		public bool AutoBrightness;
		public int BrightnessBackground;
		public bool WhiteBackgroundCompensation;
		public int ThreadLimit;
		public int ScanTimeout;

		/// <summary>
		/// The tooltip container is disposed only on the Dispose() path, not from a finalizer; Form
		/// then releases the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Text, positions and tooltips come from the form's resource file. Each Maximum is set
		/// before its Value because the default maximum of 100 would reject 253 for the background
		/// level. Handlers are attached after the designer's initial Checked and Value, so none of
		/// them run here and the fields keep their defaults until the constructor copies them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScanning));
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonReset = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxDuplex = new System.Windows.Forms.CheckBox();
			this.checkBoxDetectPageSize = new System.Windows.Forms.CheckBox();
			this.checkBoxOverscan = new System.Windows.Forms.CheckBox();
			this.checkBoxDetectPaper = new System.Windows.Forms.CheckBox();
			this.checkBoxMerge = new System.Windows.Forms.CheckBox();
			this.checkBoxResetAllCap = new System.Windows.Forms.CheckBox();
			this.checkBoxUseADF = new System.Windows.Forms.CheckBox();
			this.checkBoxShowIndicator = new System.Windows.Forms.CheckBox();
			this.checkBoxShowUserInterface = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.numericUpDownBrightnessBackground = new System.Windows.Forms.NumericUpDown();
			this.checkBoxWhiteBackgroundCompensation = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownBrightness = new System.Windows.Forms.NumericUpDown();
			this.checkBoxAutoBrightness = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.numericUpDownThreadLimit = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.toolTipNormalValues = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.numericUpDownScanTimeout = new System.Windows.Forms.NumericUpDown();
			this.labelTimeOut = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightnessBackground)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightness)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreadLimit)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonReset
			// 
			resources.ApplyResources(this.buttonReset, "buttonReset");
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxDuplex);
			this.groupBox1.Controls.Add(this.checkBoxDetectPageSize);
			this.groupBox1.Controls.Add(this.checkBoxOverscan);
			this.groupBox1.Controls.Add(this.checkBoxDetectPaper);
			this.groupBox1.Controls.Add(this.checkBoxMerge);
			this.groupBox1.Controls.Add(this.checkBoxResetAllCap);
			this.groupBox1.Controls.Add(this.checkBoxUseADF);
			this.groupBox1.Controls.Add(this.checkBoxShowIndicator);
			this.groupBox1.Controls.Add(this.checkBoxShowUserInterface);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// checkBoxDuplex
			// 
			resources.ApplyResources(this.checkBoxDuplex, "checkBoxDuplex");
			this.checkBoxDuplex.Name = "checkBoxDuplex";
			this.checkBoxDuplex.UseVisualStyleBackColor = true;
			this.checkBoxDuplex.CheckedChanged += new System.EventHandler(this.checkBoxDuplex_CheckedChanged);
			// 
			// checkBoxDetectPageSize
			// 
			resources.ApplyResources(this.checkBoxDetectPageSize, "checkBoxDetectPageSize");
			this.checkBoxDetectPageSize.Name = "checkBoxDetectPageSize";
			this.checkBoxDetectPageSize.UseVisualStyleBackColor = true;
			this.checkBoxDetectPageSize.CheckedChanged += new System.EventHandler(this.checkBoxDetectPageSize_CheckedChanged);
			// 
			// checkBoxOverscan
			// 
			resources.ApplyResources(this.checkBoxOverscan, "checkBoxOverscan");
			this.checkBoxOverscan.Name = "checkBoxOverscan";
			this.checkBoxOverscan.UseVisualStyleBackColor = true;
			this.checkBoxOverscan.CheckedChanged += new System.EventHandler(this.checkBoxOverscan_CheckedChanged);
			// 
			// checkBoxDetectPaper
			// 
			resources.ApplyResources(this.checkBoxDetectPaper, "checkBoxDetectPaper");
			this.checkBoxDetectPaper.Name = "checkBoxDetectPaper";
			this.checkBoxDetectPaper.UseVisualStyleBackColor = true;
			this.checkBoxDetectPaper.CheckedChanged += new System.EventHandler(this.checkBoxDetectPaper_CheckedChanged);
			// 
			// checkBoxMerge
			// 
			resources.ApplyResources(this.checkBoxMerge, "checkBoxMerge");
			this.checkBoxMerge.Name = "checkBoxMerge";
			this.checkBoxMerge.UseVisualStyleBackColor = true;
			this.checkBoxMerge.CheckedChanged += new System.EventHandler(this.checkBoxMerge_CheckedChanged);
			// 
			// checkBoxResetAllCap
			// 
			resources.ApplyResources(this.checkBoxResetAllCap, "checkBoxResetAllCap");
			this.checkBoxResetAllCap.Name = "checkBoxResetAllCap";
			this.checkBoxResetAllCap.UseVisualStyleBackColor = true;
			this.checkBoxResetAllCap.CheckedChanged += new System.EventHandler(this.checkBoxResetAllCap_CheckedChanged);
			// 
			// checkBoxUseADF
			// 
			resources.ApplyResources(this.checkBoxUseADF, "checkBoxUseADF");
			this.checkBoxUseADF.Name = "checkBoxUseADF";
			this.checkBoxUseADF.UseVisualStyleBackColor = true;
			this.checkBoxUseADF.CheckedChanged += new System.EventHandler(this.checkBoxUseADF_CheckedChanged);
			// 
			// checkBoxShowIndicator
			// 
			resources.ApplyResources(this.checkBoxShowIndicator, "checkBoxShowIndicator");
			this.checkBoxShowIndicator.Name = "checkBoxShowIndicator";
			this.checkBoxShowIndicator.UseVisualStyleBackColor = true;
			this.checkBoxShowIndicator.CheckedChanged += new System.EventHandler(this.checkBoxShowIndicator_CheckedChanged);
			// 
			// checkBoxShowUserInterface
			// 
			resources.ApplyResources(this.checkBoxShowUserInterface, "checkBoxShowUserInterface");
			this.checkBoxShowUserInterface.Name = "checkBoxShowUserInterface";
			this.checkBoxShowUserInterface.UseVisualStyleBackColor = true;
			this.checkBoxShowUserInterface.CheckedChanged += new System.EventHandler(this.checkBoxShowUserInterface_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.numericUpDownBrightnessBackground);
			this.groupBox2.Controls.Add(this.checkBoxWhiteBackgroundCompensation);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.numericUpDownBrightness);
			this.groupBox2.Controls.Add(this.checkBoxAutoBrightness);
			this.groupBox2.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// numericUpDownBrightnessBackground
			// 
			resources.ApplyResources(this.numericUpDownBrightnessBackground, "numericUpDownBrightnessBackground");
			this.numericUpDownBrightnessBackground.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericUpDownBrightnessBackground.Name = "numericUpDownBrightnessBackground";
			this.toolTipNormalValues.SetToolTip(this.numericUpDownBrightnessBackground, resources.GetString("numericUpDownBrightnessBackground.ToolTip"));
			this.numericUpDownBrightnessBackground.Value = new decimal(new int[] {
            253,
            0,
            0,
            0});
			this.numericUpDownBrightnessBackground.ValueChanged += new System.EventHandler(this.numericUpDownBrightnessBackground_ValueChanged);
			// 
			// checkBoxWhiteBackgroundCompensation
			// 
			resources.ApplyResources(this.checkBoxWhiteBackgroundCompensation, "checkBoxWhiteBackgroundCompensation");
			this.checkBoxWhiteBackgroundCompensation.Checked = true;
			this.checkBoxWhiteBackgroundCompensation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxWhiteBackgroundCompensation.Name = "checkBoxWhiteBackgroundCompensation";
			this.checkBoxWhiteBackgroundCompensation.UseVisualStyleBackColor = true;
			this.checkBoxWhiteBackgroundCompensation.CheckedChanged += new System.EventHandler(this.checkBoxBackgroundCompensation_CheckedChanged);
			// 
			// label3
			// 
			this.label3.Cursor = System.Windows.Forms.Cursors.Help;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.toolTipNormalValues.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// numericUpDownBrightness
			// 
			resources.ApplyResources(this.numericUpDownBrightness, "numericUpDownBrightness");
			this.numericUpDownBrightness.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericUpDownBrightness.Name = "numericUpDownBrightness";
			this.toolTipNormalValues.SetToolTip(this.numericUpDownBrightness, resources.GetString("numericUpDownBrightness.ToolTip"));
			this.numericUpDownBrightness.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
			this.numericUpDownBrightness.ValueChanged += new System.EventHandler(this.numericUpDownBrightness_ValueChanged);
			// 
			// checkBoxAutoBrightness
			// 
			resources.ApplyResources(this.checkBoxAutoBrightness, "checkBoxAutoBrightness");
			this.checkBoxAutoBrightness.Checked = true;
			this.checkBoxAutoBrightness.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAutoBrightness.Name = "checkBoxAutoBrightness";
			this.checkBoxAutoBrightness.UseVisualStyleBackColor = true;
			this.checkBoxAutoBrightness.CheckedChanged += new System.EventHandler(this.checkBoxAutoBrightness_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Cursor = System.Windows.Forms.Cursors.Help;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.toolTipNormalValues.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.numericUpDownThreadLimit);
			this.groupBox3.Controls.Add(this.label2);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// numericUpDownThreadLimit
			// 
			resources.ApplyResources(this.numericUpDownThreadLimit, "numericUpDownThreadLimit");
			this.numericUpDownThreadLimit.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDownThreadLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownThreadLimit.Name = "numericUpDownThreadLimit";
			this.numericUpDownThreadLimit.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDownThreadLimit.ValueChanged += new System.EventHandler(this.numericUpDownThreadLimit_ValueChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.numericUpDownScanTimeout);
			this.groupBox4.Controls.Add(this.labelTimeOut);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// numericUpDownScanTimeout
			// 
			resources.ApplyResources(this.numericUpDownScanTimeout, "numericUpDownScanTimeout");
			this.numericUpDownScanTimeout.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.numericUpDownScanTimeout.Name = "numericUpDownScanTimeout";
			this.numericUpDownScanTimeout.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.numericUpDownScanTimeout.ValueChanged += new System.EventHandler(this.numericUpDownScanTimeout_ValueChanged);
			// 
			// labelTimeOut
			// 
			resources.ApplyResources(this.labelTimeOut, "labelTimeOut");
			this.labelTimeOut.Name = "labelTimeOut";
			// 
			// FormScanning
			// 
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormScanning";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightnessBackground)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightness)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreadLimit)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanTimeout)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The order matters. Controls are set first so forced values settle, then enabled states,
		/// then the fields, so everything ends equal to the arguments.
		/// </summary>
		public FormScanning(bool ShowUserInterface, bool ShowIndicator, bool ResetAllCap, bool UseADF, bool Duplex, bool Merge, bool DetectPaper, bool Overscan, bool DetectPageSize, int Brightness, bool AutoBrightness, int BrightnessBackground, bool WhiteBackgroundCompensation, int ThreadLimit, int ScanTimeout)
		{
			this.InitializeComponent();
			// A 64-bit process allows up to 10 workers instead of the designer's 4. This must run
			// before the value is assigned below, because NumericUpDown.Value throws
			// ArgumentOutOfRangeException outside Minimum..Maximum.
			if (IntPtr.Size == 8)
				this.numericUpDownThreadLimit.Maximum = 10;
			// Setting Checked raises CheckedChanged only when the state actually changes. Turning
			// UseADF on forces Overscan and DetectPageSize on, so those two are assigned after
			// UseADF to keep the values passed in.
			this.checkBoxShowUserInterface.Checked = ShowUserInterface;
			this.checkBoxShowIndicator.Checked = ShowIndicator;
			this.checkBoxResetAllCap.Checked = ResetAllCap;
			this.checkBoxUseADF.Checked = UseADF;
			this.checkBoxDuplex.Checked = Duplex;
			// Merge is assigned after Duplex because checking Duplex forces Merge on. For example,
			// Duplex=true with Merge=false ends with Merge unchecked.
			this.checkBoxMerge.Checked = Merge;
			this.checkBoxDetectPaper.Checked = DetectPaper;
			this.checkBoxOverscan.Checked = Overscan;
			this.checkBoxDetectPageSize.Checked = DetectPageSize;
			// Both boxes start checked in the designer, so only a false argument runs their
			// handlers and changes which brightness controls are enabled.
			this.checkBoxAutoBrightness.Checked = AutoBrightness;
			this.checkBoxWhiteBackgroundCompensation.Checked = WhiteBackgroundCompensation;
			// Allowed ranges: brightness and background 0..255, thread limit 1..4 (1..10 on
			// 64-bit), timeout 0..600. A value outside its range throws.
			this.numericUpDownBrightness.Value = Brightness;
			this.numericUpDownBrightnessBackground.Value = BrightnessBackground;
			this.numericUpDownThreadLimit.Value = ThreadLimit;
			this.numericUpDownScanTimeout.Value = ScanTimeout;

			// Enabled states are set here because the handlers do not run when a control is
			// already in the requested state. Feeder-only options are usable only with UseADF,
			// and Merge only with Duplex as well.
			checkBoxDuplex.Enabled = UseADF;
			// With UseADF=true and Duplex=false, Merge stays disabled. With UseADF=false, Merge is
			// disabled whatever Duplex is.
			checkBoxMerge.Enabled = checkBoxDuplex.Enabled && Duplex;
			checkBoxDetectPaper.Enabled = UseADF;
			checkBoxOverscan.Enabled = UseADF;
			checkBoxDetectPageSize.Enabled = UseADF;

			// The fields are copied directly because handlers skipped for unchanged controls would
			// leave them at their defaults.
			this.ShowUserInterface = ShowUserInterface;
			this.ShowIndicator = ShowIndicator;
			this.ResetAllCap = ResetAllCap;
			this.UseADF = UseADF;
			this.Duplex = Duplex;
			this.Merge = Merge;
			this.DetectPaper = DetectPaper;
			this.Overscan = Overscan;
			this.DetectPageSize = DetectPageSize;
			this.Brightness = Brightness;
			this.AutoBrightness = AutoBrightness;
			this.BrightnessBackground = BrightnessBackground;
			this.WhiteBackgroundCompensation = WhiteBackgroundCompensation;
			this.ThreadLimit = ThreadLimit;
			this.ScanTimeout = ScanTimeout;
		}

		/// <summary>
		/// Restores the designer defaults. UseADF is cleared before Overscan and DetectPageSize are
		/// set, so its handler cannot override them.
		/// </summary>
		private void buttonReset_Click(object sender, EventArgs e)
		{
			// Each assignment that changes a control runs its handler, so the fields follow. A
			// control already at its default keeps a field that already matches it.
			this.checkBoxShowUserInterface.Checked = false;
			this.checkBoxShowIndicator.Checked = false;
			this.checkBoxResetAllCap.Checked = false;
			this.checkBoxUseADF.Checked = false;
			this.checkBoxDuplex.Checked = false;
			this.checkBoxMerge.Checked = false;
			this.checkBoxDetectPaper.Checked = false;
			this.checkBoxOverscan.Checked = true;
			this.checkBoxDetectPageSize.Checked = true;
			this.checkBoxAutoBrightness.Checked = true;
			this.checkBoxWhiteBackgroundCompensation.Checked = true;
			this.numericUpDownBrightness.Value = 75;
			this.numericUpDownBrightnessBackground.Value = 253;
			// Resets to 4 even where a 64-bit process allows up to 10.
			this.numericUpDownThreadLimit.Value = 4;
			this.numericUpDownScanTimeout.Value = 60;

			// These match the cleared UseADF whichever handlers ran above.
			checkBoxDuplex.Enabled = false;
			checkBoxMerge.Enabled = false;
			checkBoxDetectPaper.Enabled = false;
			checkBoxOverscan.Enabled = false;
			checkBoxDetectPageSize.Enabled = false;
		}

		private void checkBoxShowUserInterface_CheckedChanged(object sender, EventArgs e)
		{
			this.ShowUserInterface = this.checkBoxShowUserInterface.Checked;
		}

		private void checkBoxShowIndicator_CheckedChanged(object sender, EventArgs e)
		{
			this.ShowIndicator = this.checkBoxShowIndicator.Checked;
		}

		private void checkBoxResetAllCap_CheckedChanged(object sender, EventArgs e)
		{
			this.ResetAllCap = this.checkBoxResetAllCap.Checked;
		}

		/// <summary>
		/// Turning the feeder on forces Overscan and DetectPageSize on. Turning it off leaves them
		/// checked but disabled.
		/// </summary>
		private void checkBoxUseADF_CheckedChanged(object sender, EventArgs e)
		{
			this.UseADF = this.checkBoxUseADF.Checked;
			if (this.UseADF)
			{
				this.checkBoxOverscan.Checked = true;
				// UseADF is true inside this branch, so this line also checks the box.
				this.checkBoxDetectPageSize.Checked = UseADF;
			}
			checkBoxDuplex.Enabled = UseADF;
			// This reads the Duplex field, which tracks checkBoxDuplex. Turning the feeder on
			// while Duplex is unchecked keeps Merge disabled.
			checkBoxMerge.Enabled = checkBoxDuplex.Enabled && Duplex;
			checkBoxDetectPaper.Enabled = UseADF;
			checkBoxOverscan.Enabled = UseADF;
			checkBoxDetectPageSize.Enabled = UseADF;
		}

		/// <summary>
		/// Duplex forces Merge on, and Merge can be edited only while Duplex is checked.
		/// </summary>
		private void checkBoxDuplex_CheckedChanged(object sender, EventArgs e)
		{
			this.Duplex = this.checkBoxDuplex.Checked;
			// Turning Duplex off leaves Merge as it was and only disables it. For example,
			// checking Duplex and then unchecking it leaves Merge checked but greyed, and the
			// Merge field stays true.
			if (this.Duplex) this.checkBoxMerge.Checked = true;
			// UseADF is not consulted here. Duplex itself is disabled without the feeder, so the
			// user can toggle it only while UseADF is on.
			checkBoxMerge.Enabled = this.Duplex;
		}

		private void checkBoxMerge_CheckedChanged(object sender, EventArgs e)
		{
			this.Merge = this.checkBoxMerge.Checked;
		}

		private void checkBoxOverscan_CheckedChanged(object sender, EventArgs e)
		{
			this.Overscan = this.checkBoxOverscan.Checked;
		}

		private void checkBoxDetectPageSize_CheckedChanged(object sender, EventArgs e)
		{
			this.DetectPageSize = this.checkBoxDetectPageSize.Checked;
		}

		private void checkBoxDetectPaper_CheckedChanged(object sender, EventArgs e)
		{
			this.DetectPaper = this.checkBoxDetectPaper.Checked;
		}

		private void checkBoxAutoBrightness_CheckedChanged(object sender, EventArgs e)
		{
			this.AutoBrightness = this.checkBoxAutoBrightness.Checked;
			// Manual brightness can be edited only when automatic brightness is off.
			this.label1.Enabled = !this.AutoBrightness;
			this.numericUpDownBrightness.Enabled = !this.AutoBrightness;
		}

		private void checkBoxBackgroundCompensation_CheckedChanged(object sender, EventArgs e)
		{
			this.WhiteBackgroundCompensation = this.checkBoxWhiteBackgroundCompensation.Checked;
			// The background level can be edited only while compensation is on.
			this.label3.Enabled = this.WhiteBackgroundCompensation;
			this.numericUpDownBrightnessBackground.Enabled = this.WhiteBackgroundCompensation;
		}

		private void numericUpDownBrightness_ValueChanged(object sender, EventArgs e)
		{
			// The decimal Value is cast to int, which drops any fraction.
			this.Brightness = (int)this.numericUpDownBrightness.Value;
		}

		private void numericUpDownBrightnessBackground_ValueChanged(object sender, EventArgs e)
		{
			this.BrightnessBackground = (int)this.numericUpDownBrightnessBackground.Value;
		}

		private void numericUpDownThreadLimit_ValueChanged(object sender, EventArgs e)
		{
			// The control keeps this within 1..4, or 1..10 in a 64-bit process, so the cast cannot
			// overflow.
			this.ThreadLimit = (int)this.numericUpDownThreadLimit.Value;
		}

		private void numericUpDownScanTimeout_ValueChanged(object sender, EventArgs e)
		{
			// Zero is accepted by the control and is passed through unchanged.
			this.ScanTimeout = (int)this.numericUpDownScanTimeout.Value;
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes a dialog opened with ShowDialog. This button is also the
			// AcceptButton, so pressing Enter runs the same path.
			this.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// This button is the CancelButton, so Escape also closes with Cancel. The fields still
			// hold any edits made before closing.
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
