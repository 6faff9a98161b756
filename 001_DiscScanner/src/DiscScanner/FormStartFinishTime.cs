using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public class FormStartFinishTime : Form
    {
    }
}
