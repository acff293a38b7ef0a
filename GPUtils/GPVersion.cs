/*
 * Holds a three-part version number and orders versions part by part.
 */
using System;
using System.Collections.Generic;

namespace Syvetix.GPUtils
{
    public class GPVersion
    {
        private int major;
        private int minor;
        private int build;

        /// <summary>
        /// Internal, so only this assembly creates versions, as GPCommon does from the database
        /// row.
        /// </summary>
        internal GPVersion(int major, int minor, int build)
        {
            this.major = major;
            this.minor = minor;
            this.build = build;
        }

        public int Major
        {
            get { return major; }
        }
        public int Minor
        {
            get { return minor; }
        }
        public int Build
        {
            get { return build; }
        }
        public override string ToString()
        {
            // Joins the parts with dots, so 10, 0 and 1 give 10.0.1.
            return major.ToString() + "." + minor.ToString() + "." + build.ToString();
        }
    }

    public class GPVersionComparer : IComparer<GPVersion>
    {
        #region IComparer<GPVersion> Members

        /// <summary>
        /// Orders by major, then minor, then build: 10.0.5 sorts before 10.1.0 because the minors
        /// differ. A null argument throws.
        /// </summary>
        public int Compare(GPVersion x, GPVersion y)
        {
            if (x.Major == y.Major)
            {
                if (x.Minor == y.Minor)
                    return x.Build.CompareTo(y.Build);
                return x.Minor.CompareTo(y.Minor);
            }
            return x.Major.CompareTo(y.Major);
        }

        #endregion
    }
}
