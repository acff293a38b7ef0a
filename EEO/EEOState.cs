/*
 * Holds the values gathered for one EEO run: company details, locations, date range and three
 * flags. The company number and NAICS code live in a private EEOInfo that the constructor creates,
 * so both properties work on a new instance. Their setters check only null and length, and throw a
 * UserFriendlyException before the stored value changes. All other members are unchecked public
 * fields.
 */
using System;
using System.Collections.Generic;
using Syvetix.GSUtils;

namespace Syvetix.EEO
{
    public class EEOState
    {
        public EEOState()
        {
            info = new EEOInfo();
        }

        public string CompanyNumber
        {
            get
            {
                return info.CompanyNumber;
            }
            set
            {
                // "1234567" is accepted. A 6- or 8-character string throws, and the old value is
                // kept.
                if (value == null || value.Length != 7)
                    throw new UserFriendlyException("Your Company Number must be 7 digits.");

                info.CompanyNumber = value;
            }
        }
        public TypicaCompany CompanyInformation;
        public int FiledCount;
        public string NAICS
        {
            get
            {
                return info.NAICSCode;
            }
            set
            {
                // Same pattern with length 6: "541511" passes and "5415" throws.
                if (value == null || value.Length != 6)
                    throw new UserFriendlyException("You must provide a valid 6 digit NAICS Code.");

                info.NAICSCode = value;
            }
        }
        public string PrimaryLocation;
        private EEOInfo info;
        /// <summary>
        /// The constructor does not create this dictionary, so it stays null until something
        /// assigns it.
        /// </summary>
        public Dictionary<string, LocationInformation> MultiLocations;
        public bool MultiSiteEmployer;
        public bool q11a = false;
        public bool q11b = false;
        public bool q11c = false;

        public DateTime EEOStart;
        public DateTime EEOEnd;
    }
}
