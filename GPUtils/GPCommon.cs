/*
 * Ties a company database to its system database and reads the company's identity from there. The
 * constructor parses the company ID from the connection string's catalog. It then uses that ID to
 * choose the system database, look up the numeric company ID and read the product version, and
 * each step depends on the one before. Every query here and in subclasses runs on the one shared
 * connection. GetNextValidValue is static and stands apart: it builds an unused key by counting
 * rows that match each candidate value.
 */
using System;
using System.Data.SqlClient;
using Syvetix.GSUtils;
using Syvetix.GSUtils.GreatPlains;

namespace Syvetix.GPUtils
{
    public class GPCommon
    {
        private SqlConnection con;
        /// <summary>
        /// Set only when GeneralProperties.AtParks is true and InterID starts with FAKEGP. It sends
        /// SystemDB to the company database itself.
        /// </summary>
        private bool fake;
        /// <summary>
        /// Upper-cased catalog name taken from the connection string. SystemDB, SystemDate, the
        /// company-ID query and subclass WHERE clauses all read it.
        /// </summary>
        private string interID;
        private int companyID;
        private GPVersion version;

        public GPCommon(SqlConnection con)
        {
            this.con = con;
            // InterID must be set first, because the fake check, SystemDB, the company-ID lookup
            // and the version lookup all read it.
            SetInterID();
            if (GeneralProperties.AtParks && InterID.ToUpper().StartsWith("FAKEGP"))
            {
                fake = true;
            }
            
            // The company ID must come before the version, because the version query filters on
            // it.
            SetCompanyID(); 
            SetVersion();
        }

        public SqlConnection Connection
        {
            get
            {
                return con;
            }
            set
            {
                con = value;
            }
        }
        public bool Fake
        {
            get
            {
                return this.fake;
            }
            // Setting Fake after construction changes SystemDB, but the company ID and version
            // already read stay as they were.
            set
            {
                this.fake = value;
            }
        }
        public string InterID
        {
            get
            {
                return this.interID;
            }
        }
        public int CompanyID
        {
            get
            {
                return this.companyID;
            }
        }
        /// <summary>
        /// Database that holds the shared system tables: DYNAMICS normally, or the company database
        /// itself when Fake is set, so system-table queries stay inside that one database.
        /// </summary>
        public string SystemDB
        {
            get
            {
                if (!this.Fake)
                    return "DYNAMICS";
                else
                    return InterID;
            }
        }

        public GPVersion Version
        {
            get
            {
                return version;
            }
        }

        public DateTime SystemDate
        {
            get
            {
                // For catalog TWO on major version 9 or 10 this returns a fixed calendar day for
                // each version, combined with the current time of day. Every other case returns
                // DateTime.Now unchanged.
                if (interID.ToUpper() == "TWO")
                {
                    DateTime dt = DateTime.Now;
                    if (version.Major == 9)
                        return new DateTime(2007, 4, 12, dt.Hour, dt.Minute, dt.Second, dt.Millisecond);
                    if (version.Major == 10)
                        return new DateTime(2017, 4, 12, dt.Hour, dt.Minute, dt.Second, dt.Millisecond);
                }
                return DateTime.Now;
            }
        }

        private void SetInterID()
        {
            // The match is case-sensitive and only the Initial Catalog= form is recognized, so a
            // connection string that uses Database= throws. For Data Source=s;Initial
            // Catalog=two;Integrated Security=true, the text between the = and the next semicolon
            // gives TWO.
            int i = con.ConnectionString.IndexOf("Initial Catalog=");
            if (i < 0)
                throw new Exception(
                    "You created a GPUtils object with a connection that lacked a database in " +
                    "the connection string.  You must use a connection with a connection string " +
                    "that includes a Database.");
            i = i + "Initial Catalog=".Length;
            int cnt = con.ConnectionString.IndexOf(";", i);
            // When the catalog is the last entry no semicolon follows it, so the substring runs to
            // the end of the string.
            if (cnt < 0)
                cnt = con.ConnectionString.Length;
            interID = con.ConnectionString.Substring(i, cnt - i).ToUpper();
        }
        private void SetCompanyID()
        {
            // Quotes in the ID are doubled so the literal stays intact. If several rows match the
            // ID, the largest company ID wins.
            string cmd = string.Format(
                "SELECT MAX(CMPANYID) FROM {0}.dbo.SY01500 WHERE INTERID = '{1}'",
                this.SystemDB,
                this.InterID.Replace("'", "''"));
            object o = SqlUtils.ExecuteScalar(cmd, this.Connection);
            // MAX over no rows is NULL: the catalog is not one of the package's companies.
            if (o == null || o is DBNull)
                throw new UserFriendlyException("The database " + this.InterID + " is not a company in " +
                    this.SystemDB + " (no row in SY01500).");
            // The unbox succeeds only when the scalar is a boxed Int16, that is, a smallint value.
            companyID = (Int16)o;
            
        }

        private void SetVersion()
        {
            // Starting at 0.0.0 means Version is never null. A failed query or a missing row
            // leaves it at 0.0.0, because the empty catch swallows every exception.
            version = new GPVersion(0, 0, 0);
            try
            {
                string qry = string.Format(
                    "SELECT versionMajor, versionMinor, versionBuild FROM {0}.dbo.DU000020 WHERE companyID = {1}",
                    this.SystemDB,
                    this.CompanyID);
                SqlCommand cmd = new SqlCommand(qry, this.Connection);
                GSSqlDataReader dr = (GSSqlDataReader)cmd.ExecuteReader();
                if (dr.Read())
                {
                    version = new GPVersion(
                        dr.GetShort("versionMajor"),
                        dr.GetShort("versionMinor"),
                        dr.GetShort("versionBuild"));
                }
                dr.Close();
            }
            catch { }
        }

        /// <summary>
        /// Returns the prefix padded with zeros and followed by a counter, sized to the column's
        /// declared length and matching no existing row. With length 5 and prefix AB, counter 1
        /// gives extraSpace 1 and AB001; if that value exists, counter 2 gives AB002, and so on
        /// until the count query returns zero.
        /// </summary>
        public static string GetNextValidValue(string prefix, string table, string column,
                                                SqlConnection con)
        {
            string next = prefix;
            using (SqlCommand cmd = new SqlCommand("", con))
            {
                // Reads the declared length of the user table's column from the catalog views;
                // this length sizes every candidate.
                cmd.CommandText =
                    "SELECT sc.length FROM syscolumns sc " +
                    "INNER JOIN sysobjects so ON so.id = sc.id " +
                    "WHERE so.xtype = 'U' " +
                    "AND so.name = @tablename " +
                    "AND sc.name = @colname";
                cmd.Parameters.AddWithValue("tablename", table);
                cmd.Parameters.AddWithValue("colname", column);
                int length = SqlUtils.ExecuteScalarInt(cmd);
                cmd.Parameters.Clear();
                int isValid = 1;
                int extraSpace = 1;
                int counter = 1;
                while (isValid > 0)
                {
                    // At counter 10 extraSpace becomes 2, so with length 5 and prefix AB the
                    // padding shrinks to one zero and the candidate is AB010.
                    extraSpace = counter.ToString().Length;
                    // A prefix too long for the room left beside the counter is cut, and the
                    // shortened prefix is kept for every later pass.
                    if (prefix.Length > (length - extraSpace))
                        prefix = prefix.Substring(0, length - extraSpace);
                    next = prefix + "".PadRight((length - extraSpace - prefix.Length), '0') + counter;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("nextvalue", next);
                    cmd.CommandText = "SELECT count(*) FROM [" + table.Replace("]", "]]") + "] WHERE [" +
                                        column.Replace("]", "]]") + "] = @nextvalue";
                    // Zero matching rows ends the loop, and this candidate is returned.
                    isValid = SqlUtils.ExecuteScalarInt(cmd);
                    counter++;
                }
            }
            return next;
        }
    }
}
