using System;

namespace DiscScanner
{
    public class DiscDATA
    {
        public string vehicle1 = "";

        public void SaveToFile(bool b)
        {
        }
    }
}
