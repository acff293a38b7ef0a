// Stand-in for the maker's GSService, for tests and local runs.
// It serves a small catalogue of spec groups, one per report the filer lists (GetFormSpecGroup,
// GetSpecInfo, GetSpecGroups), and takes the usage report sent after each build
// (FederalConfiguration3, appended to usage.log beside MagNET's reports). The e-filing operations
// (uploads, their status, deadlines, transmitter codes, state website scripts) are in GSServiceEFiling.cs.
// The data classes below have the XML shape of the client proxy's (same names, fields and order).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Services
{
    public partial class GSService
    {
        public const string Namespace = "http://www.syvetix.com/webservices/gsservice/";

        // One filing of the catalogue: the report name the caller asks for, its spec, and the
        // format of its internet option, chosen so that the filer's submitter for it accepts it.
        private class Entry
        {
            public string Name;
            public string TaxType;
            public string SubType;
            public bool Federal;
            public int SpecID;
            public string FileName;
            public string InternetFormat;
            public string InternetDescription;
            public string AgencyName;

            public Entry(string name, string taxType, string subType, bool federal, int specID, string fileName,
                string internetFormat, string internetDescription, string agencyName)
            {
                Name = name;
                TaxType = taxType;
                SubType = subType;
                Federal = federal;
                SpecID = specID;
                FileName = fileName;
                InternetFormat = internetFormat;
                InternetDescription = internetDescription;
                AgencyName = agencyName;
            }
        }

        // Media options are "CD" (DisketteSubmitter), and "Diskette" too for California. Internet formats: "AUTO" for W-2
        // (FedW2AutoSubmitter, by spec 356), 1099 (FireSubmitter), 94x (Submitter94x) and EEO
        // (EEOSubmitter; InternetSubmitter and DisketteSubmitter both refuse "AUTO");
        // "Website Upload AUTO" for the California filings (InternetSubmitter's automatic upload;
        // it refuses California SUTA/new hire formats containing "AUTOMAT"), and "EMAIL" too for California.
        private static readonly Entry[] Catalogue =
        {
            new Entry("W2", "W2", "", true, 356, "W2REPORT.txt", "AUTO",
                "Automatic e-file to the SSA", "Social Security Administration"),
            new Entry("1099", "1099", "", true, 357, "IRSTAX.txt", "AUTO",
                "Automatic e-file to the IRS FIRE system", "Internal Revenue Service"),
            new Entry("941", "94X", "941", true, 404, "941.xml", "AUTO",
                "Automatic e-file of Form 941 to the IRS", "Internal Revenue Service"),
            new Entry("940", "94X", "940", true, 405, "940.xml", "AUTO",
                "Automatic e-file of Form 940 to the IRS", "Internal Revenue Service"),
            new Entry("SUTA", "Suta", "", false, 501, "CASUTA.txt", "Website Upload AUTO",
                "Automatic upload to the EDD e-Services website", "Employment Development Department"),
            new Entry("NEWHIRE", "NewHire", "", false, 601, "CANEWHIRE.txt", "Website Upload AUTO",
                "Automatic upload to the EDD new hire website", "Employment Development Department"),
            new Entry("EEO", "EEO", "", true, 701, "EEO1.txt", "AUTO",
                "Automatic e-file to the EEOC", "EEO-1 Joint Reporting Committee"),
        };

        public SpecGroupWS GetFormSpecGroup(string key, string taxtype)
        {
            foreach (Entry entry in Catalogue)
            {
                if (string.Equals(entry.Name, taxtype, StringComparison.OrdinalIgnoreCase))
                {
                    return Group(entry);
                }
            }
            throw new Exception("No spec group for " + taxtype);
        }

        public SpecInfoWS GetSpecInfo(string key, int specID)
        {
            return Spec(Find(specID));
        }

        public SpecGroupWS[] GetSpecGroups(string key, SpecInfoWS[] specs)
        {
            List<SpecGroupWS> groups = new List<SpecGroupWS>();
            if (specs != null)
            {
                foreach (SpecInfoWS spec in specs)
                {
                    if (spec != null)
                    {
                        groups.Add(Group(Find(spec.SpecID)));
                    }
                }
            }
            return groups.ToArray();
        }

        public void FederalConfiguration3(string key, VoyeurInformation voyeur, string[] otherdata)
        {
            if (voyeur == null)
            {
                voyeur = new VoyeurInformation();
            }
            object[] values =
            {
                voyeur.SpecID, voyeur.CompanyName, voyeur.TotalEmployees, voyeur.Succeeded,
                string.Join("|", otherdata ?? new string[0])
            };
            string line = string.Join("\t", values);
            lock (MagNET.logLock)
            {
                File.AppendAllText("usage.log", line + Environment.NewLine);
            }
        }

        private static Entry Find(int specID)
        {
            foreach (Entry entry in Catalogue)
            {
                if (entry.SpecID == specID)
                {
                    return entry;
                }
            }
            throw new Exception("No spec " + specID);
        }

        private static string Abbr(Entry entry)
        {
            return entry.Federal ? "US" : "CA";
        }

        private static string Jurisdiction(Entry entry)
        {
            return entry.Federal ? "FEDERAL" : "CALIFORNIA";
        }

        private static SpecInfoWS Spec(Entry entry)
        {
            SpecInfoWS spec = new SpecInfoWS();
            spec.SpecID = entry.SpecID;
            spec.JurisdictionID = entry.Federal ? 0 : 6;
            spec.JurisdictionAbbr = Abbr(entry);
            spec.JurisdictionName = Jurisdiction(entry);
            spec.TaxType = entry.TaxType;
            spec.SubType = entry.SubType;
            spec.FileName = entry.FileName;
            spec.LineLength = 0;
            spec.NoCRLF = false;
            return spec;
        }

        private static SpecGroupWS Group(Entry entry)
        {
            SpecGroupWS group = new SpecGroupWS();
            group.TaxType = entry.TaxType;
            group.SubType = entry.SubType;
            group.JurisdictionAbbr = Abbr(entry);
            group.JurisdictionName = Jurisdiction(entry);
            List<EFileOptionWS> internet = new List<EFileOptionWS>
            {
                Option(entry, entry.InternetFormat, entry.InternetDescription,
                    "Check the company's contact information.",
                    "Submit the file; it is sent to the " + entry.AgencyName + ".  To file by hand, upload it on {url=\"" + BaseUrl + "agency/\" display=\"the agency's site\"}.",
                    "Keep the confirmation number that comes back.")
            };
            List<EFileOptionWS> media = new List<EFileOptionWS> { Media(entry, "CD", "CD", "recordable CD") };
            // The California filings' submitters (InternetSubmitter, DisketteSubmitter) also take an e-mail
            // option and diskettes; each federal filing's own submitter files its options alike.
            if (!entry.Federal)
            {
                internet.Add(Option(entry, "EMAIL", "E-mail to the " + entry.AgencyName,
                    "E-mail the saved file as an attachment to {url=\"mailto:efile@agency.example\" display=\"efile@agency.example\"}.",
                    "Put the company name, EIN and reporting period in the subject.",
                    "Keep the reply that confirms its receipt."));
                media.Add(Media(entry, "Diskette", "diskette", "formatted diskette"));
            }
            group.InternetOptions = internet.ToArray();
            group.MediaOptions = media.ToArray();
            return group;
        }

        // A media option: the e-file written to a piece of that media, labelled and mailed with its transmittal.
        private static EFileOptionWS Media(Entry entry, string format, string piece, string blank)
        {
            return Option(entry, format, format + " mailed to the " + entry.AgencyName,
                "Write the file " + entry.FileName + " to a " + blank + ".",
                "Label the " + piece + " with the company name, EIN and reporting period.",
                "Mail the " + piece + " with its transmittal to the address below.");
        }

        private static EFileOptionWS Option(Entry entry, string format, string description,
            string instructions1, string instructions2, string instructions3)
        {
            EFileOptionWS option = new EFileOptionWS();
            option.JurisdictionAbbr = Abbr(entry);
            option.TaxType = entry.TaxType;
            option.SubType = entry.SubType;
            option.SpecID = entry.SpecID;
            option.Format = format;
            option.Instructions1 = instructions1;
            option.Instructions2 = instructions2;
            option.Instructions3 = instructions3;
            option.Instructions4 = "";
            option.Instructions5 = "";
            option.Description = description;
            option.AgencyInfo = Agency(entry);
            return option;
        }

        private static AgencyInfoWS Agency(Entry entry)
        {
            AgencyInfoWS agency = new AgencyInfoWS();
            agency.AgencyName = entry.AgencyName;
            agency.Address1 = "P.O. Box 1000";
            agency.Address2 = "Electronic Filing Unit";
            agency.City = entry.Federal ? "Washington" : "Sacramento";
            agency.State = entry.Federal ? "DC" : "CA";
            agency.ZipCode = entry.Federal ? "20001" : "95814";
            agency.ContactName = "Employer Reporting Help Desk";
            agency.ContactPhone = "555-0100";
            agency.ContactPhoneExt = "";
            agency.ContactFax = "555-0199";
            agency.ContactEmail = "efile@agency.example";
            return agency;
        }
    }

    [XmlType(Namespace = GSService.Namespace)]
    public class SpecGroupWS
    {
        public string TaxType;
        public string SubType;
        public string JurisdictionAbbr;
        public string JurisdictionName;
        public EFileOptionWS[] InternetOptions;
        public EFileOptionWS[] MediaOptions;
    }

    [XmlType(Namespace = GSService.Namespace)]
    public class EFileOptionWS
    {
        public string JurisdictionAbbr;
        public string TaxType;
        public string SubType;
        public int SpecID;
        public string Format;
        public string Instructions1;
        public string Instructions2;
        public string Instructions3;
        public string Instructions4;
        public string Instructions5;
        public string Description;
        public AgencyInfoWS AgencyInfo;
    }

    [XmlType(Namespace = GSService.Namespace)]
    public class AgencyInfoWS
    {
        public string AgencyName;
        public string Address1;
        public string Address2;
        public string City;
        public string State;
        public string ZipCode;
        public string ContactName;
        public string ContactPhone;
        public string ContactPhoneExt;
        public string ContactFax;
        public string ContactEmail;
    }

    [XmlType(Namespace = GSService.Namespace)]
    public class SpecInfoWS
    {
        public int SpecID;
        public int JurisdictionID;
        public string JurisdictionAbbr;
        public string JurisdictionName;
        public string TaxType;
        public string SubType;
        public string FileName;
        public int LineLength;
        public bool NoCRLF;
    }

    [XmlType(Namespace = GSService.Namespace)]
    public class VoyeurInformation
    {
        public int SpecID;
        public string CompanyName;
        public string ActualCompanyName;
        public string TheirID;
        public int AccountingPackageID;
        public int TotalEmployees;
        public bool Succeeded;
        public bool FromAdvancedMode;
        public bool Is94x;
        public bool FromGSC;
        public bool Online;
        public bool FromMerged;
        public DateTime ReportingDate;
        public string OperatingSystem;
        public long TotalRAM;
    }
}
