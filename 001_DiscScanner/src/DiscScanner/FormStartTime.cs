using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public class FormStartTime : Form
    {
    }
}
