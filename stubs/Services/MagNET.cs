// Stand-in for the maker's SOAP web services, used for tests and local runs.
// The MagNET service: hands out the spec files found in the "specs" folder beside the exe.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Services
{
    public class MagNET
    {
        public const string Namespace = "http://syvetix/MagNET";
        private const string XslNs = "http://www.w3.org/1999/XSL/Transform";
        internal static readonly object logLock = new object();

        private static string SpecFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "specs"); }
        }

        public byte[] GetSecureSpec(int specid, string password)
        {
            return ReadSpec(specid);
        }

        public byte[] GetSecureFormSpec(int formspecid, string password)
        {
            return ReadSpec(formspecid);
        }

        public object[] GetAvailableSpecs(string regcode, string compname, int packageid)
        {
            SortedDictionary<int, string> specs = new SortedDictionary<int, string>();
            if (Directory.Exists(SpecFolder))
            {
                foreach (string file in Directory.GetFiles(SpecFolder, "*.xsl"))
                {
                    int id;
                    if (int.TryParse(Path.GetFileNameWithoutExtension(file), out id))
                    {
                        specs[id] = Describe(file);
                    }
                }
            }
            object[] result = new object[specs.Count];
            int i = 0;
            foreach (string spec in specs.Values)
            {
                result[i++] = spec;
            }
            return result;
        }

        public string FederalConfiguration3(string config, double regnum, string agent, string refnumber, int multiplier,
            bool switch1, bool switch2, bool switch3, bool switch4, string newpin, string when)
        {
            object[] values = { config, regnum, agent, refnumber, multiplier, switch1, switch2, switch3, switch4, newpin, when };
            string line = string.Join("\t", values);
            lock (logLock)
            {
                File.AppendAllText("usage.log", line + Environment.NewLine);
            }
            return "OK";
        }

        private static byte[] ReadSpec(int id)
        {
            string file = Path.Combine(SpecFolder, id + ".xsl");
            if (!File.Exists(file))
            {
                throw new Exception("No spec " + id);
            }
            return File.ReadAllBytes(file);
        }

        // id~jurisdiction~type~file~form~description, from the first literal result element.
        private static string Describe(string file)
        {
            string[] names = { "SpecId", "Jurisdiction", "MagMediaType", "FileName", "FormName", "Description" };
            string[] parts = new string[names.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "";
            }
            using (XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.NamespaceURI != XslNs)
                    {
                        for (int i = 0; i < names.Length; i++)
                        {
                            parts[i] = reader.GetAttribute(names[i]) ?? "";
                        }
                        break;
                    }
                }
            }
            return string.Join("~", parts);
        }
    }
}
