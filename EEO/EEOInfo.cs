/*
 * Serializable record of three strings, two of which EEOState reads and writes.
 */
using System;

namespace Syvetix.EEO
{
    [Serializable]
    public class EEOInfo
    {
        public string CompanyNumber;
        public string NAICSCode;
        public string MainUnitNumber;
    }
}
