/*
 * Holds the target language code for translation, together with a connection string and a
 * preallocated list. An unrecognized code passed to the three-argument constructor falls back to
 * "eng", as does the default constructor.
 */
using System.Collections;
using System.Resources;

namespace myshared
{
    public class ClassTRANSLATE
    {
        struct stTranslate { public string srcText; public string dstText; public string defText; public stTranslate(string srcText, string dstText, string defText) { this.srcText = srcText; this.dstText = dstText; this.defText = defText; } }
        /// <summary>
        /// The capacity of 10000 only reserves room up front; the list can still grow beyond it.
        /// </summary>
        ArrayList listTRANSLATE = new ArrayList(10000);
        string strMySqlConnection;
        public string dstLng;

        //----------------------------------------------------------------------
        // CONSTRUCTOR + INITIALIZATION
        //----------------------------------------------------------------------

        public ClassTRANSLATE()
        {
            dstLng = "eng";
        }

        public ClassTRANSLATE(string dstLng, string strMySqlConnection, string strTranslateFileName)
        {
            // The check is exact and case-sensitive, so "ger" is kept, while "GER", "de" or null
            // all become "eng".
            if (dstLng != "hun" && dstLng != "eng" && dstLng != "ron" && dstLng != "cze" && dstLng != "ger" && dstLng != "rus" && dstLng != "slo" && dstLng != "srp" && dstLng != "bul" && dstLng != "dan" && dstLng != "spa" && dstLng != "est" && dstLng != "fre" && dstLng != "fin" && dstLng != "gre" && dstLng != "hrv" && dstLng != "ita" && dstLng != "lit" && dstLng != "lav" && dstLng != "mlt" && dstLng != "dut" && dstLng != "por" && dstLng != "pol" && dstLng != "swe" && dstLng != "slv") dstLng = "eng";
            this.strMySqlConnection = strMySqlConnection;
            this.dstLng = dstLng;
        }
}
}
