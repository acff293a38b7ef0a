/*
 * Loads general ledger account records by integer index into read-only objects, and a payroll
 * subclass adds department, job title, payroll code and type from UPR40500. Each constructor runs
 * one query on the connection it is given and fills fields from the first row returned; when no
 * row matches, the fields keep their default values. The account number is built in SQL by joining
 * the ACTNUMBR_n segment columns with dashes. The number of segments comes from a count over
 * SY00300 and is kept on each object. Static payroll helpers sum credits and debits from GL20000
 * over a set of account indexes, or walk transactions in date order to find when a running total
 * first passes an amount.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Syvetix.GSUtils;
using System.Data.SqlClient;

namespace Syvetix.GPUtils
{
    /// <summary>
    /// This class represent GP GL Account.
    /// </summary>
    public class Account : GPCommon
    {
        /// <summary>
        /// Set only when the constructor's query finds a row; otherwise it stays 0.
        /// </summary>
        private int index;   // Index of the account.
        private string description;   // Account description, which is required by GP.
        private string number;   // Account number. The number format is configured in GP.
        private string alias;   // Account alias. Alias is optional.
        /// <summary>
        /// Cached segment count read through AccountLength; 0 means it has not been read yet.
        /// </summary>
        private int accountLength;   // Length of the account,

        /// <summary>
        /// Constructor - create the account object.
        /// </summary>
        /// <param name="index">Account index</param>
        /// <param name="cn">Database connection object</param>
        public Account(int index, SqlConnection cn)
            : base(cn)
        {
            // Building this string reads AccountSelectSQL, which reads AccountLength and may run
            // the segment count query first, so the connection is used twice here.
            SqlCommand cmd = new SqlCommand("SELECT ACTDESCR, ACTALIAS, " +
                AccountSelectSQL + " FROM GL00100 WHERE ACTINDX = " + index, Connection);
            GSSqlDataReader reader = (GSSqlDataReader)cmd.ExecuteReader();
            // Only the first row is read; if no account has this index, index stays 0 and the
            // strings stay null.
            if (reader.Read())
            {
                this.index = index;
                this.description = reader.GetString("ACTDESCR");
                this.number = reader.GetString("ACCOUNTNUMBER");
                this.alias = reader.GetString("ACTALIAS");
            }
            // The reader is closed so that the PayrollAccount constructor can run its own query on
            // the same connection.
            reader.Close();
        }

        /// <summary>
        /// Account Index
        /// </summary>
        public int Index
        {
            get { return index; }
        }

        /// <summary>
        /// Account description
        /// </summary>
        public string Description
        {
            get { return description; }
        }

        /// <summary>
        /// Account number
        /// </summary>
        public string Number
        {
            get { return number; }
        }

        /// <summary>
        /// Account alias
        /// </summary>
        public string Alias
        {
            get { return alias; }
        }

        /// <summary>
        /// Account value (account index in string)
        /// </summary>
        public string Value
        {
            // The index as text, for example "125"; it is "0" when the constructor found no row.
            get { return index.ToString(); }
        }

        /// <summary>
        /// Length of the account. Typical value -- 4.
        /// </summary>
        public int AccountLength
        {
            get
            {
                // Only a positive count is cached, so the count query runs once per object.
                if (accountLength > 0)
                    return accountLength;
                try
                {
                    // COUNT(SGMTNUMB) counts the non-null segment rows in SY00300; a four-segment
                    // layout gives 4.
                    accountLength = SqlUtils.ExecuteScalarInt("SELECT COUNT(SGMTNUMB) FROM SY00300", Connection);
                    if (accountLength == 0)
                    {
                        // This is not a SqlException, so it passes through the general catch
                        // below, which rethrows it unchanged.
                        throw new UserFriendlyException("Syvetix was unable to determine your account framework.  " +
                            "It is possible that you have not configured your account framework properly." +
                            "  You must first configure your account framerwork in Dynamics GP before using " +
                            "E-Pay.");
                    }
                }
                catch (SqlException ex)
                {
                    // Any SqlException from the count query is wrapped, with the original kept as
                    // the inner exception.
                    throw new UserFriendlyException("You have attempted to connect to the database " +
                        "without setting the static connection string properly.", ex);
                }
                catch (Exception e) { e.ToString(); throw; }
                return accountLength;
            }
        }

        /// <summary>
        /// An SQL string to select an account.
        /// </summary>
        public string AccountSelectSQL
        {
            get
            {
                if (AccountLength == 0)   // No Account framework.
                    return "'NO ACCOUNT' AS ACCOUNTNUMBER";

                StringBuilder sql = new StringBuilder();
                // With 3 segments this yields "RTRIM(ACTNUMBR_1) + '-' + RTRIM(ACTNUMBR_2) + '-' +
                // RTRIM(ACTNUMBR_3) AS ACCOUNTNUMBER", so segments "1000", "00" and "100" read
                // back as "1000-00-100". AccountLength is read on each pass but is served from the
                // cache after the first read.
                for (int i = 1; i <= AccountLength; i++)
                {
                    sql.Append("RTRIM(ACTNUMBR_" + i + ")");
                    if (i == AccountLength)
                        sql.Append(" AS ACCOUNTNUMBER");
                    else
                        sql.Append(" + '-' + ");
                }
                return sql.ToString();
            }
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // For example "1000-00-100 Cash"; Number comes from the ACCOUNTNUMBER alias built by
            // AccountSelectSQL.
            return Number + " " + Description;
        }

        /// <summary>
        /// Equals
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Account)
            {
                Account acc = (Account)obj;
                // Two objects are equal when their indexes match, whatever their other fields
                // hold; GetHashCode uses the same key so hashed collections stay consistent.
                return Index.Equals(acc.Index);
            }
            return false;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            return Index.GetHashCode();
        }

    }

    /// <summary>
    /// Class respresent payroll account.
    /// </summary>
    public class PayrollAccount : Account
    {
        private string payrolCode;
        private string department;
        private string position;
        private PayrollAccountTypes type;

        /// <summary>
        /// Contructor - create payroll account object.
        /// </summary>
        public PayrollAccount(int index, SqlConnection cn)
            : base(index, cn)
        {
            // Runs after the base constructor has loaded the ledger fields and closed its reader.
            SqlCommand cmd = new SqlCommand("SELECT DEPRTMNT, JOBTITLE, PAYROLCD, UPRACTYP FROM UPR40500 " +
                "WHERE ACTINDX = " + index, Connection);
            GSSqlDataReader reader = (GSSqlDataReader)cmd.ExecuteReader();
            if (reader.Read())
            {
                this.department = reader.GetString("DEPRTMNT");
                this.position = reader.GetString("JOBTITLE");
                this.payrolCode = reader.GetString("PAYROLCD");
                // The stored integer is cast straight to the enum; a value the enum does not
                // define still casts without an error.
                this.type = (PayrollAccountTypes)reader.GetInt("UPRACTYP");
            }
            reader.Close();
        }

        /// <summary>
        /// Payroll account department.
        /// </summary>
        public string Department
        {
            get { return department; }
        }

        /// <summary>
        /// Payroll account position.
        /// </summary>
        public string Position
        {
            get { return position; }
        }

        /// <summary>
        /// Payroll account payroll code.
        /// </summary>
        public string PayrolCode
        {
            get { return payrolCode; }
        }

        /// <summary>
        /// Payroll account type.
        /// </summary>
        public PayrollAccountTypes Type
        {
            get { return type; }
        }

        public static decimal GetLiabilityBalance(List<int> accountIndexes, SqlConnection con)
        {
            // Uses SqlUtils.DateMinValue as the start and DateTime.MaxValue as the end; the end is
            // formatted as "99991231", so no upper date limit applies.
            return GetLiabilityBalance(accountIndexes, SqlUtils.DateMinValue, DateTime.MaxValue, con);
        }

        public static decimal GetLiabilityBalance(List<int> accountIndexes, DateTime start, DateTime end,
            SqlConnection con)
        {
            // The balance is total credits minus total debits. Dates are formatted as yyyyMMdd
            // with the invariant culture so the text does not depend on the current culture.
            // BETWEEN includes both the start and end days.
            string myCommand = @"SELECT SUM(CRDTAMNT) - SUM(DEBITAMT) FROM GL20000 WHERE ACTINDX " +
                GetAcccountIndexWhereClause(accountIndexes) + " AND TRXDATE BETWEEN '" +
                start.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) +
                "' AND '" + end.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + "'";
            return SqlUtils.ExecuteScalarDecimal(myCommand, con);
        }

        public static decimal GetLiability(List<int> accountIndexes, DateTime start, DateTime end,
            SqlConnection con)
        {
            // Sums credits only; debits are not subtracted, unlike GetLiabilityBalance.
            string myCommand = @"SELECT SUM(CRDTAMNT) FROM GL20000 WHERE ACTINDX " +
                GetAcccountIndexWhereClause(accountIndexes) + " AND TRXDATE BETWEEN '" + start.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) +
                "' AND '" + end.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + "'";
            return SqlUtils.ExecuteScalarDecimal(myCommand, con);
        }

        public static DateTime GetDateLiabilityExceeds(List<int> accountIndexes, decimal amount,
            SqlConnection con)
        {
            return GetDateLiabilityExceeds(accountIndexes, SqlUtils.DateMinValue, amount, con);
        }

        public static DateTime GetDateLiabilityExceeds(List<int> accountIndexes, DateTime start, decimal amount,
            SqlConnection con)
        {
            // One row per transaction, in date order, so the running total below follows time.
            string myCommand = @"SELECT TRXDATE, CRDTAMNT FROM GL20000 WHERE ACTINDX " +
                GetAcccountIndexWhereClause(accountIndexes) + " AND TRXDATE >= '" + start.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + "' ORDER BY TRXDATE";
            SqlCommand cmd = new SqlCommand(myCommand, con);
            GSSqlDataReader reader = (GSSqlDataReader)cmd.ExecuteReader();
            decimal sum = 0;
            // For an amount of 100 and credits of 60, 30 and 20 on days 1, 2 and 3, the totals are
            // 60, 90 and 110, so day 3 is returned. A total that only equals the amount does not
            // count.
            while (reader.Read())
            {
                sum += reader.GetDecimal("CRDTAMNT");
                if (sum > amount)
                {
                    DateTime d = reader.GetDate("TRXDATE");
                    // The reader is also closed on this early return before the date is handed
                    // back.
                    reader.Close();
                    return d;
                }
            }
            reader.Close();
            // DateTime.MaxValue means the credits never passed the amount.
            return DateTime.MaxValue;
        }

        public static DateTime GetDateLiabilityBalanceExceeds(List<int> accountIndexes, decimal amount,
            SqlConnection con)
        {
            return GetDateLiabilityBalanceExceeds(accountIndexes, SqlUtils.DateMinValue, amount, con);
        }

        public static DateTime GetDateLiabilityBalanceExceeds(List<int> accountIndexes, DateTime start, decimal amount,
            SqlConnection con)
        {
            // Grouping by TRXDATE gives one net figure per day, so the running total can fall on
            // days with more debits than credits.
            string myCommand = @"SELECT TRXDATE, SUM(CRDTAMNT) - SUM(DEBITAMT) AS AMOUNT FROM GL20000 WHERE ACTINDX " +
                GetAcccountIndexWhereClause(accountIndexes) + " AND TRXDATE >= '" + start.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + 
                "' GROUP BY TRXDATE ORDER BY TRXDATE";
            SqlCommand cmd = new SqlCommand(myCommand, con);
            GSSqlDataReader reader = (GSSqlDataReader)cmd.ExecuteReader();
            decimal sum = 0;
            while (reader.Read())
            {
                sum += reader.GetDecimal("AMOUNT");
                // For an amount of 500 and daily nets of 300, -50 and 400, the totals are 300, 250
                // and 650, so the third day is returned. The first crossing is reported even if
                // the balance later drops back.
                if (sum > amount)
                {
                    DateTime d = reader.GetDate("TRXDATE");
                    reader.Close();
                    return d;
                }
            }
            reader.Close();
            return DateTime.MaxValue;
        }

        public static List<PayrollAccount> GetPayrollAccounts(PayrollAccountTypes type, SqlConnection con)
        {
            // Empty strings turn those filters off, since the full overload adds a condition only
            // for non-empty values.
            return GetPayrollAccounts(type, "", "", "", con);
        }

        public static List<PayrollAccount> GetPayrollAccounts(PayrollAccountTypes type, string code, SqlConnection con)
        {
            return GetPayrollAccounts(type, code, "", "", con);
        }

        public static List<PayrollAccount> GetPayrollAccounts(PayrollAccountTypes type, string code,
            string department, string position, SqlConnection con)
        {
            // The type is written into the SQL as its integer value, while the text filters below
            // are sent as parameters. DISTINCT returns each account index once even when several
            // UPR40500 rows share it.
            string myCommand = "SELECT DISTINCT(ACTINDX) FROM UPR40500 WHERE UPRACTYP = " + (int)type;
            if (department != null && department.Length > 0)
                myCommand += " AND DEPRTMNT = @DEPRTMNT";
            if (position != null && position.Length > 0)
                myCommand += " AND JOBTITLE = @JOBTITLE";
            if (code != null && code.Length > 0)
                myCommand += " AND PAYROLCD = @PAYROLCD";

            // Indexes are gathered and the reader is closed before any account is built, because
            // each PayrollAccount constructor runs its own queries on this connection.
            List<int> indexes = new List<int>();
            List<PayrollAccount> accounts = new List<PayrollAccount>();
            SqlCommand cmd = new SqlCommand(myCommand, con);
            if (department != null && department.Length > 0)
                cmd.Parameters.AddWithValue("@DEPRTMNT", department);
            if (position != null && position.Length > 0)
                cmd.Parameters.AddWithValue("@JOBTITLE", position);
            if (code != null && code.Length > 0)
                cmd.Parameters.AddWithValue("@PAYROLCD", code);
            GSSqlDataReader reader = (GSSqlDataReader)cmd.ExecuteReader();
            while (reader.Read())
            {
                indexes.Add(reader.GetInt("ACTINDX"));
            }
            reader.Close();
            foreach (int i in indexes)
            {
                // Each account runs three queries: the segment count, GL00100 and UPR40500.
                accounts.Add(new PayrollAccount(i, con));
            }
            return accounts;
        }

        public static string GetAcccountIndexWhereClause(List<int> accountIndexes)
        {
            // An empty list is rejected here, before any SQL is built.
            if (accountIndexes == null || accountIndexes.Count == 0)
                throw new ArgumentException("You attempted to select information from an account or accounts, but " +
                    "provided no accounts.");
            // [5] gives " = 5", and [5, 8, 13] gives " IN (5, 8, 13)"; duplicates are kept as
            // given.
            if (accountIndexes.Count == 1)
                return " = " + accountIndexes[0];
            string indexes = " IN (" + accountIndexes[0];
            for (int i = 1; i < accountIndexes.Count; i++)
                indexes += ", " + accountIndexes[i];
            return indexes + ")";
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Same "number description" text as Account; the payroll fields are not included.
            return base.ToString();
        }

    }

}
