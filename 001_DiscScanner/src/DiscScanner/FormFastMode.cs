using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public class FormFastMode : Form
    {
    }
}
