/*
 * Supplies generic load, update and insert logic that maps an object's properties to one table row
 * through reflection. A subclass supplies PropertyColumnMap, which links property names to column
 * names, and KeyProperties. Where turns the keys into a WHERE clause, and ColumnSqlTypes reads
 * each column's SQL type name from the catalog so each value is quoted or left bare. Fill reads
 * the first matching row into writable properties, Update writes settable non-key properties back,
 * and Insert writes readable non-key properties as a new row. All statements are built as text and
 * run on the connection inherited from GPCommon.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Syvetix.GSUtils;
using Syvetix.GSUtils.GreatPlains;
using System.Reflection;

namespace Syvetix.GPUtils
{
   
    public abstract class GPDataBound : GPCommon
    {
        /// <summary>
        /// Maps column name to SQL type name; ColumnSqlTypes fills it once and reuses it.
        /// </summary>
        private Dictionary<string, string> columnSqlTypes = new Dictionary<string, string>();
        private string table;
        /// <summary>
        /// Cached WHERE clause, empty until the base Where getter first builds it.
        /// </summary>
        private string where = "";

        public GPDataBound(string table, SqlConnection con) : base(con)
        {
            this.table = table;
            // A table named with .dbo. is taken to live in the system database and is re-pointed
            // there. With Fake set and InterID FAKEGP1, DYNAMICS.dbo.SY01500 becomes
            // FAKEGP1.dbo.SY01500.
            if (this.table.IndexOf(".dbo.") > -1)
            {
                string systemdbdbo = this.SystemDB + ".dbo.";
                this.table = systemdbdbo + 
                    this.table.Substring(this.table.IndexOf(".dbo.") + 5);
            }
        }

        public string Table
        {
            get { return table; }
        }

        public virtual Dictionary<string, string> ColumnSqlTypes
        {
            get
            {
                // A non-empty cache is returned as is. A table with no catalog rows leaves the
                // cache empty, so the query runs again on every call.
                if (columnSqlTypes.Count > 0)
                    return columnSqlTypes;
                SqlCommand cmd = new SqlCommand("", this.Connection);
                string systemdbdbo = "";
                string table = this.table;
                // For a qualified table, that database's catalog views are queried and only the
                // bare table name is matched; otherwise the current database's views are used.
                if (this.table.IndexOf(".dbo.") > -1)
                {
                    systemdbdbo = this.SystemDB + ".dbo.";
                    table = this.table.Substring(this.table.IndexOf(".dbo.") + 5);
                }
                cmd.CommandText =
                    string.Format("select sc.name as COL, st.name as TYPE from " +
                    "{0}sysobjects so inner join {0}syscolumns sc " +
                    "on sc.id = so.id " +
                    "inner join {0}systypes st " +
                    "on st.xusertype = sc.xusertype " +
                    "where so.name = @tablename", systemdbdbo);
                cmd.Parameters.AddWithValue("tablename", table);
                GSSqlDataReader dr = (GSSqlDataReader)cmd.ExecuteReader();
                while (dr.Read())
                    columnSqlTypes.Add(dr.GetString("COL"), dr.GetString("TYPE"));
                dr.Close();
                return columnSqlTypes;
            }
        }

        public abstract Dictionary<string, string> PropertyColumnMap
        {
            get;
        }

        public abstract List<string> KeyProperties
        {
            get;
        }


        public virtual void Fill()
        {
            // Without a map there are no columns to select and no properties to set.
            if (this.PropertyColumnMap == null || this.PropertyColumnMap.Count == 0)
            {
                throw new Exception("You must first implement and fill the Dictionary " +
                    "PropertyColumnMap on a GPDataBound object in order to fill the object.");
            }

            SqlCommand cmd = new SqlCommand("", this.Connection);
            cmd.CommandText = "SELECT ";
            // Columns are bracketed and joined in the map's value order, and the first one gets no
            // leading comma.
            foreach (string column in this.PropertyColumnMap.Values)
            {
                if (cmd.CommandText == "SELECT ")
                    cmd.CommandText = cmd.CommandText + "[" + column + "]";
                else
                    cmd.CommandText = cmd.CommandText + ", [" + column + "]";
            }
            // The Where clause picks the row, and a subclass may override it.
            cmd.CommandText = cmd.CommandText + " FROM " + this.Table + " " +
                this.Where;
            Type type = this.GetType();
            GSSqlDataReader dr = (GSSqlDataReader)cmd.ExecuteReader();
            // Only the first row is read; any further matches are ignored.
            if (dr.Read())
            {
                foreach (string property in this.PropertyColumnMap.Keys)
                {
                    PropertyInfo info = type.GetProperty(property);
                    // Read-only properties are skipped, so a column mapped to one is selected but
                    // never loaded.
                    if (info.CanWrite)
                    {
                        string col = this.PropertyColumnMap[property];
                        info.SetValue(this, GetValue(dr, info.PropertyType, col), null);
                    }
                }
            }
            else
            {
                // The reader is closed before throwing, so the connection is not left with an open
                // reader.
                dr.Close();
                throw new Exception("There was no data in the table that matched up " +
                                    "against the keys provided.");

            }
            dr.Close();
        }


        public virtual void Update()
        {
            string cmd = "UPDATE " + this.Table + " SET ";
            Type type = this.GetType();
            bool firstpass = true;
            // Each settable, readable property that is not in KeyProperties becomes col = value,
            // and firstpass keeps the comma off the first pair.
            foreach (string property in this.PropertyColumnMap.Keys)
            {
                if (!this.KeyProperties.Contains(property))
                {
                    PropertyInfo info = type.GetProperty(property);
                    if (info.CanWrite && info.CanRead)
                    {
                        if (!firstpass) cmd = cmd + ", ";
                        string col = this.PropertyColumnMap[property];
                        // The column's SQL type decides the quoting: a varchar column holding
                        // O'Neil becomes COL = 'O''Neil', while an int column holding 5 becomes
                        // COL = 5.
                        string sqltype = ColumnSqlTypes[col];
                        // A null value is written as NULL, as Insert does.
                        object val = info.GetValue(this, null);
                        cmd = cmd + col + " = " + UpdateSqlPrep(val == null ? null : val.ToString(),
                            sqltype);
                        firstpass = false;
                    }
                }
            }
            // The Where clause limits the update to this object's own row.
            cmd = cmd + " " + this.Where;
            SqlUtils.ExecuteNonQuery(cmd, this.Connection);
        }

        public virtual void Insert()
        {
            string cmd = "INSERT INTO " + this.Table;
            Type type = this.GetType();
            foreach (string property in this.PropertyColumnMap.Keys)
            {
                // Only the columns whose values are written below are listed, so the two lists
                // stay the same length when a key property (an identity column) is left out.
                if (this.KeyProperties.Contains(property) || !type.GetProperty(property).CanRead)
                    continue;
                string col = this.PropertyColumnMap[property];
                // The column list opens with a parenthesis on the first column and adds commas
                // after that.
                if (cmd == ("INSERT INTO " + this.Table))
                    cmd = cmd + " ([" + col + "]";
                else
                    cmd = cmd + ", [" + col + "]";
            }
            cmd = cmd + ") VALUES (";
            bool firstpass = true;
            foreach (string property in this.PropertyColumnMap.Keys)
            {
                // Values come from readable non-key properties in the map's key order, so computed
                // read-only properties are written here even though Fill and Update skip them.
                if (!this.KeyProperties.Contains(property))
                {
                    PropertyInfo info = type.GetProperty(property);
                    if (info.CanRead)
                    {
                        if (!firstpass) cmd = cmd + ", ";
                        string col = this.PropertyColumnMap[property];
                        string sqltype = ColumnSqlTypes[col];
                        object val = info.GetValue(this, null);
                        // A null value is passed on as null, so character and date columns receive
                        // an unquoted NULL.
                        if (val == null)
                            cmd = cmd + UpdateSqlPrep(null, sqltype);
                        else
                            cmd = cmd + UpdateSqlPrep(val.ToString(), sqltype);
                        firstpass = false;
                    }
                }
            }
            cmd = cmd + ")";
            SqlUtils.ExecuteNonQuery(cmd, this.Connection);
        }

        public virtual string Where
        {
            get
            {
                // The clause is built once and cached, so later changes to key properties do not
                // alter it.
                if (where.Length > 0) return where;
                where = "WHERE ";
                Type type = this.GetType();
                // Each key property gives col = value, and the pairs are joined by AND. Keys
                // mapped to a varchar column A holding x and an int column B holding 1 give WHERE
                // A = 'x' AND B = 1.
                foreach (string keyp in this.KeyProperties)
                {
                    if (where != "WHERE ")
                        where = where + " AND ";
                    PropertyInfo info = type.GetProperty(keyp);
                    string col = this.PropertyColumnMap[keyp];
                    string sqltype = ColumnSqlTypes[col];
                    where = where + col + " = " +
                    UpdateSqlPrep(info.GetValue(this, null).ToString(), sqltype);
                }
                return where;
            }
        }

        /// <summary>
        /// Character, date and bit types are wrapped in single quotes with embedded quotes doubled
        /// (SQL Server reads 'True' and 'False' as bits).
        /// Every other type, such as int or numeric, goes in as the bare string it was given.
        /// </summary>
        private static string UpdateSqlPrep(string val, string sqlType)
        {
            switch (sqlType)
            {
                case "text":
                case "smalldatetime":
                case "datetime":
                case "char":
                case "varchar":
                case "nvarchar":
                case "nchar":
                case "ntext":
                case "bit":
                    return GPDataBound.FixSingleQuotes(val);

                default:
                    return val;
            }
        }

        private static string FixSingleQuotes(string val)
        {
            // A null value becomes the unquoted keyword NULL instead of a quoted string.
            if (val == null) return "NULL";
            return "'" + val.Replace("'", "''") + "'";
        }

        private static object GetValue(GSSqlDataReader dr, Type t, string col)
        {
            // Picks the reader getter from the property's CLR type. Any type not listed here,
            // enums included, is read with GetString.
            if (t == typeof(DateTime))
                return dr.GetDate(col);
            if (t == typeof(Int32))
                return dr.GetInt(col);
            if (t == typeof(Decimal))
                return dr.GetDecimal(col);
            if (t == typeof(Double))
                return dr.GetDouble(col);
            if (t == typeof(Boolean))
                return dr.GetBool(col);
            if (t == typeof(Byte))
                return dr.GetByte(col);
            if (t == typeof(long))
                return dr.GetLong(col);
            if (t == typeof(Int16))
                return dr.GetShort(col);
            return dr.GetString(col);
        }
    }
}
