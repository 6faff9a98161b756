using System;
using System.Windows.Forms;

namespace DiscScanner
{
    /// <summary>
    /// The countries a disc's places can be in, by their international vehicle registration codes.
    /// </summary>
    public class Country
    {
        public readonly string[] Codes = new string[] {
            "A", "AL", "AND", "ARM", "AZ", "B", "BG", "BIH", "BY", "CH", "CY", "CZ", "D", "DK", "E", "EST",
            "F", "FIN", "GB", "GE", "GR", "H", "HR", "I", "IRL", "KZ", "L", "LT", "LV", "M", "MC", "MD",
            "MK", "MNE", "N", "NL", "P", "PL", "RO", "RSM", "RUS", "S", "SK", "SLO", "SRB", "TM", "TR",
            "UA", "UZ"
        };

        /// <summary>
        /// Fills a drop-down list with an empty choice (country not given) and then every code.
        /// </summary>
        public void FillComboBox(ComboBox combobox)
        {
            combobox.Items.Clear();
            combobox.Items.Add("");
            combobox.Items.AddRange(Codes);
        }
    }
}
