/*
 * Represents one pay-code row of table UPR00400 for one employee and binds it through the base
 * class's reflection logic. The employee ID and pay code given to the constructor fix the row, and
 * the Where override builds the filter directly from them. Plain properties hold the values in CLR
 * form, while the properties ending in SQL turn flags into 1 or 0 and enums into their
 * integer values. Their setters turn stored integers back into flags and enums, so Fill, Update and
 * Insert all go through them. Two setters accept only fixed code words, or a blank for Basetype,
 * and throw on anything else.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Syvetix.GSUtils.GreatPlains;

namespace Syvetix.GPUtils
{
    /// <summary>
    /// With no access modifier, the class is internal to its assembly.
    /// </summary>
    class PayrollSetup : GPDataBound
    {
        /// <summary>
        /// Key values set once by the constructor. They have getters only and feed the Where
        /// override.
        /// </summary>
        private string employeeID;
        private string payCode;
        private bool inactive;
        private Syvetix.GSUtils.GreatPlains.PayType paytype;
        private string basetype;
        private decimal payAmount;
        private string payUnit;
        private int payUnPer;
        private bool rptAsWages;
        private bool isTaxable;
        private bool isSbjToFed;
        private bool isSbjToSS;
        private bool isSbjToMC;
        private bool isSbjToStTax;
        private bool isSbjToLclTax;
        private bool isSbjToFUTA;
        private bool isSbjToSUTA;
        private string sutaState;
        private int fedTaxRt;
        private int stTaxRt;
        private Syvetix.GSUtils.GreatPlains.Frequency payPeriod;
        private decimal payPerPeriod;
        /// <summary>
        /// MaxPayPerPeriod has no entry in PropertyColumnMap, so Fill, Update and Insert never
        /// touch it.
        /// </summary>
        private decimal maxPayPerPeriod;
        private Syvetix.GSUtils.GreatPlains.TipType tipType;
        private decimal payAdvance;
        private bool accruesVacation;
        private bool accruesSicktime;
        private string workercomp;
        private int w2BoxNumber;
        private string w2BoxLabel;
        private decimal payAdvanceTKN;
        private decimal noteIndex;
        private int DATAENTDFLT;
        private string shiftCode;
        private decimal payFactor;
        private decimal basedOnRate;

        /// <summary>
        /// Filled on the first read of PropertyColumnMap and reused after that.
        /// </summary>
        private Dictionary<string, string> propertyColumnMap = new Dictionary<string, string>();
        /// <summary>
        /// Public list behind KeyProperties, filled with the key column names on its first read.
        /// </summary>
        public List<string> keyProperties = new List<string>();

        /// <summary>
        /// The base constructor runs first, so the company ID and version are read before the key
        /// fields are set. The table name has no .dbo., so it is used as given in the current
        /// database.
        /// </summary>
        public PayrollSetup(string employeeID, string pycode, SqlConnection con)
            : base("UPR00400", con)
        {
            this.employeeID = employeeID;
            this.payCode = pycode;
        }

        public override Dictionary<string, string> PropertyColumnMap
        {
            get
            {
                // The early return keeps the Add calls to a single pass; a second pass would throw
                // on duplicate keys.
                if (this.propertyColumnMap.Count > 0)
                    return propertyColumnMap;
                // EmployeeID and PayCode map to the key columns but have no setter, so Fill never
                // overwrites the constructor's values.
                propertyColumnMap.Add("EmployeeID", "EMPLOYID");
                propertyColumnMap.Add("PayCode", "PAYRCORD");
                // Flag and enum columns map to their SQL converter properties rather than to the
                // bool or enum properties, so they are written as integers and read back into the
                // bool and enum fields.
                propertyColumnMap.Add("InactiveSQL", "INACTIVE");
                propertyColumnMap.Add("PaytypeSQL", "PAYTYPE");
                propertyColumnMap.Add("Basetype", "BSPAYRCD");
                propertyColumnMap.Add("PayAmount", "PAYRTAMT");
                propertyColumnMap.Add("PayUnit", "PAYUNIT");
                propertyColumnMap.Add("PayUnPer", "PAYUNPER");
                propertyColumnMap.Add("RptAsWagesSQL", "RPTASWGS");
                propertyColumnMap.Add("IsTaxableSQL", "TAXABLE");
                propertyColumnMap.Add("IsSbjToFedSQL", "SBJTFDTX");
                propertyColumnMap.Add("IsSbjToSSSQL", "SBJTSSEC");
                propertyColumnMap.Add("IsSbjToMCSQL", "SBJTMCAR");
                propertyColumnMap.Add("IsSbjToStTaxSQL", "SBJTSTTX");
                propertyColumnMap.Add("IsSbjToLclTaxSQL", "SBJTLTAX");
                propertyColumnMap.Add("IsSbjToFUTASQL", "SBJTFUTA");
                propertyColumnMap.Add("IsSbjToSUTASQL", "SBJTSUTA");
                propertyColumnMap.Add("SutaState", "SUTASTAT");
                propertyColumnMap.Add("FedTaxRt", "FFEDTXRT");
                propertyColumnMap.Add("StTaxRt", "FLSTTXRT");
                propertyColumnMap.Add("PayPeriodSQL", "PAYPEROD");
                propertyColumnMap.Add("PayPerPeriod", "PAYPRPRD");
                // The column is named TipType, the same as a property, but it is mapped to
                // TipTypeSQL.
                propertyColumnMap.Add("TipTypeSQL", "TipType");
                propertyColumnMap.Add("PayAdvance", "PAYADVNC");
                propertyColumnMap.Add("AccruesVacationSQL", "ACRUVACN");
                propertyColumnMap.Add("AccruesSicktimeSQL", "ACRUSTIM");
                propertyColumnMap.Add("Workercomp", "WRKRCOMP");
                propertyColumnMap.Add("W2BoxNumber", "W2BXNMBR");
                propertyColumnMap.Add("W2BoxLabel", "W2BXLABL");
                propertyColumnMap.Add("PayAdvanceTKN", "PYADVTKN");
                propertyColumnMap.Add("NoteIndex", "NOTEINDX");
                propertyColumnMap.Add("DataENTDFLT", "DATAENTDFLT");
                propertyColumnMap.Add("ShiftCode", "SHFTCODE");
                propertyColumnMap.Add("PayFactor", "PAYFACTR");
                propertyColumnMap.Add("BasedOnRate", "BSDONRTE");
                return propertyColumnMap;
            }
        }

        public override List<string> KeyProperties
        {
            get
            {
                // The cached list is returned once it has entries, so the Add calls run only on
                // the first read.
                if (keyProperties.Count > 0)
                    return keyProperties;
                keyProperties.Add("EMPLOYID");
                keyProperties.Add("PAYRCORD");
                return keyProperties;
            }
        }

        public override string Where
        {
            get
            {
                // Builds the filter from the constructor's values and does not consult
                // KeyProperties. Null becomes an empty string and quotes are doubled, so employee
                // AB'C with pay code HOURLY gives WHERE EMPLOYID = 'AB''C' and PAYRCORD =
                // 'HOURLY'.
                return "WHERE EMPLOYID = '" + (this.employeeID ?? "").Replace("'", "''") +
                    "' and PAYRCORD = '" + (this.payCode ?? "").Replace("'", "''") + "'";
            }
        }


        #region Properties

        /// <summary>
        /// Getter only, so the row's identity cannot change after construction.
        /// </summary>
        public string EmployeeID
        {
            get { return employeeID; }
        }
        public string PayCode
        {
            get { return payCode; }
        }
        /// <summary>
        /// Not in the map. The INACTIVE column receives this flag only through InactiveSQL, as 1 or
        /// 0.
        /// </summary>
        public bool Inactive
        {
            get { return inactive; }
            set { inactive = value; }
        }
        /// <summary>
        /// Not in the map. Its value reaches PAYTYPE only through PaytypeSQL.
        /// </summary>
        public Syvetix.GSUtils.GreatPlains.PayType Paytype
        {
            get { return paytype; }
            set { paytype = value; }
        }
        public string Basetype
        {
            get { return basetype; }
            // Accepts HOUR, SALY or a blank in any letter case, ignoring padding, and stores it
            // trimmed and upper-cased, so saly is kept as SALY. Any other value throws
            // InvalidOperationException, and null throws on the Trim call. Fill assigns through
            // this setter, so a row holding another value stops the load with the exception
            // wrapped by reflection.
            set
            {
                string code = value.Trim().ToUpper();
                if (code == "HOUR" || code == "SALY" || code == "")
                {
                    basetype = code;
                }
                else
                {
                    throw new InvalidOperationException("You attempted to assign an " +
                        "invalid value to the Basetype property.");
                }
            }
        }
        /// <summary>
        /// Decimal, so Update and Insert write its ToString text unquoted when the column type is
        /// numeric.
        /// </summary>
        public decimal PayAmount
        {
            get { return payAmount; }
            set { payAmount = value; }
        }
        public string PayUnit
        {
            get { return payUnit; }
            // Unlike Basetype, this check is case-sensitive: only Hourly or Salary pass, and
            // hourly throws InvalidOperationException. Fill also assigns through this setter, so a
            // stored value other than these two stops the load.
            set
            {
                if (value == "Hourly" || value == "Salary")
                {
                    payUnit = value;
                }
                else
                {
                    throw new InvalidOperationException("You attempted to assign an " +
                        "invalid value to the PayUnit property.");
                }
            }
        }
        public int PayUnPer
        {
            get { return payUnPer; }
            set { payUnPer = value; }
        }
        public bool RptAsWages
        {
            get { return rptAsWages; }
            set { rptAsWages = value; }
        }
        public bool IsTaxable
        {
            get { return isTaxable; }
            set { isTaxable = value; }
        }
        public bool IsSbjToFed
        {
            get { return isSbjToFed; }
            set { isSbjToFed = value; }
        }
        public bool IsSbjToSS
        {
            get { return isSbjToSS; }
            set { isSbjToSS = value; }
        }
        public bool IsSbjToMC
        {
            get { return isSbjToMC; }
            set { isSbjToMC = value; }
        }
        public bool IsSbjToStTax
        {
            get { return isSbjToStTax; }
            set { isSbjToStTax = value; }
        }
        public bool IsSbjToLclTax
        {
            get { return isSbjToLclTax; }
            set { isSbjToLclTax = value; }
        }
        public bool IsSbjToFUTA
        {
            get { return isSbjToFUTA; }
            set { isSbjToFUTA = value; }
        }
        public bool IsSbjToSUTA
        {
            get { return isSbjToSUTA; }
            set { isSbjToSUTA = value; }
        }
        public string SutaState
        {
            get { return sutaState; }
            set { sutaState = value; }
        }
        public int FedTaxRt
        {
            get { return fedTaxRt; }
            set { fedTaxRt = value; }
        }
        public int StTaxRt
        {
            get { return stTaxRt; }
            set { stTaxRt = value; }
        }
        /// <summary>
        /// Not in the map. Its value reaches PAYPEROD only through PayPeriodSQL.
        /// </summary>
        public Syvetix.GSUtils.GreatPlains.Frequency PayPeriod
        {
            get { return payPeriod; }
            set { payPeriod = value; }
        }
        public decimal PayPerPeriod
        {
            get { return payPerPeriod; }
            set { payPerPeriod = value; }
        }
        public decimal MaxPayPerPeriod
        {
            get { return maxPayPerPeriod; }
            set { maxPayPerPeriod = value; }
        }
        /// <summary>
        /// Not in the map. Its value reaches the TipType column only through TipTypeSQL.
        /// </summary>
        public Syvetix.GSUtils.GreatPlains.TipType TipType
        {
            get { return tipType; }
            set { tipType = value; }
        }
        public decimal PayAdvance
        {
            get { return payAdvance; }
            set { payAdvance = value; }
        }
        public bool AccruesVacation
        {
            get { return accruesVacation; }
            set { accruesVacation = value; }
        }
        public bool AccruesSicktime
        {
            get { return accruesSicktime; }
            set { accruesSicktime = value; }
        }
        public string Workercomp
        {
            get { return workercomp; }
            set { workercomp = value; }
        }
        public int W2BoxNumber
        {
            get { return w2BoxNumber; }
            set { w2BoxNumber = value; }
        }
        public string W2BoxLabel
        {
            get { return w2BoxLabel; }
            set { w2BoxLabel = value; }
        }
        public decimal PayAdvanceTKN
        {
            get { return payAdvanceTKN; }
            set { payAdvanceTKN = value; }
        }
        public decimal NoteIndex
        {
            get { return noteIndex; }
            set { noteIndex = value; }
        }
        /// <summary>
        /// Backed by the field DATAENTDFLT and mapped to the column of the same name, which Fill
        /// reads with GetInt.
        /// </summary>
        public int DataENTDFLT
        {
            get { return DATAENTDFLT; }
            set { DATAENTDFLT = value; }
        }
        public string ShiftCode
        {
            get { return shiftCode; }
            set { shiftCode = value; }
        }
        public decimal PayFactor
        {
            get { return payFactor; }
            set { payFactor = value; }
        }
        public decimal BasedOnRate
        {
            get { return basedOnRate; }
            set { basedOnRate = value; }
        }
        /// <summary>
        /// Returns 1 when the flag is true and 0 otherwise. Like every converter below, its setter
        /// maps the stored value back, so Fill, Update and Insert all use it.
        /// </summary>
        public int InactiveSQL
        {
            get
            {
                if (this.inactive) return 1;
                return 0;
            }
            set { this.inactive = value != 0; }
        }
        /// <summary>
        /// Returns the enum member's underlying integer, so the column stores whatever number that
        /// member is defined with.
        /// </summary>
        public int PaytypeSQL
        {
            get
            {
                return (int)this.paytype;
            }
            set { this.paytype = (Syvetix.GSUtils.GreatPlains.PayType)value; }
        }
        public int RptAsWagesSQL
        {
            get
            {
                if (this.rptAsWages) return 1;
                return 0;
            }
            set { this.rptAsWages = value != 0; }
        }
        public int IsTaxableSQL
        {
            get
            {
                if (this.isTaxable) return 1;
                return 0;
            }
            set { this.isTaxable = value != 0; }
        }
        public int IsSbjToFedSQL
        {
            get
            {
                if (this.isSbjToFed) return 1;
                return 0;
            }
            set { this.isSbjToFed = value != 0; }
        }
        public int IsSbjToSSSQL
        {
            get
            {
                if (this.isSbjToSS) return 1;
                return 0;
            }
            set { this.isSbjToSS = value != 0; }
        }
        public int IsSbjToMCSQL
        {
            get
            {
                if (this.isSbjToMC) return 1;
                return 0;
            }
            set { this.isSbjToMC = value != 0; }
        }
        public int IsSbjToStTaxSQL
        {
            get
            {
                if (this.isSbjToStTax) return 1;
                return 0;
            }
            set { this.isSbjToStTax = value != 0; }
        }
        public int IsSbjToLclTaxSQL
        {
            get
            {
                if (this.isSbjToLclTax) return 1;
                return 0;
            }
            set { this.isSbjToLclTax = value != 0; }
        }
        public int IsSbjToFUTASQL
        {
            get
            {
                if (this.isSbjToFUTA) return 1;
                return 0;
            }
            set { this.isSbjToFUTA = value != 0; }
        }
        public int IsSbjToSUTASQL
        {
            get
            {
                if (this.isSbjToSUTA) return 1;
                return 0;
            }
            set { this.isSbjToSUTA = value != 0; }
        }
        /// <summary>
        /// Casts the frequency enum to its integer for the PAYPEROD column.
        /// </summary>
        public int PayPeriodSQL
        {
            get
            {
                return (int)this.payPeriod;
            }
            set { this.payPeriod = (Syvetix.GSUtils.GreatPlains.Frequency)value; }
        }
        /// <summary>
        /// Casts the tip-type enum to its integer for the TipType column.
        /// </summary>
        public int TipTypeSQL
        {
            get
            {
                return (int)this.tipType;
            }
            set { this.tipType = (Syvetix.GSUtils.GreatPlains.TipType)value; }
        }

        public int AccruesVacationSQL
        {
            get
            {
                if (this.accruesVacation) return 1;
                return 0;
            }
            set { this.accruesVacation = value != 0; }
        }
        public int AccruesSicktimeSQL
        {
            get
            {
                if (this.accruesSicktime) return 1;
                return 0;
            }
            set { this.accruesSicktime = value != 0; }
        }
        #endregion
    }
}
