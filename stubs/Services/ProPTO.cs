// Stand-in for the maker's SOAP web services, used for tests and local runs.
// The ProPTO licence server: it issues no registration keys. Each request for an updated key is
// appended to regkey.log in its working folder and refused with a SOAP fault.
using System;
using System.IO;

namespace Services
{
    public class ProPTO
    {
        public const string Namespace = "http://www.syvetix.com/webservices/ProPTO/";

        public string GetUpdatedRegKey(string keyname, int compid)
        {
            lock (MagNET.logLock)
            {
                File.AppendAllText("regkey.log", keyname + "\t" + compid + Environment.NewLine);
            }
            throw new Exception("Refused: this stand-in issues no registration keys.");
        }
    }
}
