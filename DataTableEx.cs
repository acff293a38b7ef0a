/*
 * Loads tab- or pipe-delimited text files into a DataTable, writes the table back out as
 * pipe-delimited text, and merges incoming rows into existing rows that share the same key.
 * Conform reads a header line to build the columns, optionally inserting blank extra columns and a
 * primary key, then passes the rest of the stream to AddLinesDefVals, which splits each line and
 * calls AddRow. GetUpdateRows finds the existing row for an incoming one in one of two ways:
 * through the opthash dictionary when dohash is set, or through a Select over the primary key.
 * UpdateRow and AddandCombine both use that lookup to overwrite or accumulate values, and
 * AddandCombine picks its summing rules by which table of the owning MagDataSet this is. AddRow is
 * the only method here that fills opthash, so rows added straight through Rows.Add are invisible
 * to the hash lookup. Separate name lists record hidden, read-only, total and filter columns for
 * use by presentation code.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace Syvetix
{
    /// <summary>
    /// This class adds fuctionality to the existing DataTable class.
    /// More information can be found in the .NET framework.
    /// 
    /// DataTableEx
    /// Writting Helpers
    /// Explicit Constraints
    /// </summary>
    public class DataTableEx : DataTable
    {

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataTableEx ()
        {
        }
        /// <summary>
        /// Creates an empty table with the given TableName; columns are added later by Conform or
        /// AddColumnRange.
        /// </summary>
        public DataTableEx(string name) : base(name)
        {
        }
        

        private void Initialize()
        {
        }




        /// <summary>
        /// Writes the header and every row as '|'-separated lines, overwriting any existing file.
        /// Each cell value has '|' and '\n' removed and tabs and '\r' turned into spaces, so every
        /// row stays on one line and keeps as many fields as the header. That lets Conform read the
        /// file back with its default split characters. Example: columns A,B and a row ("x|y",
        /// DBNull) produce "A|B" and then "xy|".
        /// </summary>
        public void WriteTable(string filename)
        {
            StreamWriter sw = new StreamWriter(filename);
            try
            {
            // Every name gets a leading '|', and ToString(1, Length - 1) drops the first one. A
            // table with no columns leaves the builder empty, so that call gets a length of -1 and
            // throws.
            StringBuilder outline = new StringBuilder();

            foreach (DataColumn dc in this.Columns)
            { outline.Append("|"+dc.ColumnName);}


            sw.WriteLine(outline.ToString(1, outline.Length - 1));
            // The first row's builder is presized to 40 characters. After that, each row's builder
            // starts at the previous row's output length.
            int capacity = 40;
            foreach (DataRow dr in this.Rows)
            {
                outline = new StringBuilder(capacity);
                foreach (DataColumn dc in this.Columns)
                {
                    // A null cell becomes an empty field between two separators, so the field
                    // count still matches the header.
                    if (dr[dc.Ordinal] == System.DBNull.Value)
                    { outline.Append("|"); }
                    else
                    {outline.Append ("|" + dr[dc.Ordinal].ToString().Replace("|", "").Replace ("\t", " ").Replace ("\n", "").Replace ("\r", " "));}
                }
                sw.WriteLine(outline.ToString(1, outline.Length - 1));
                capacity = outline.Length;

            }
            }
            finally
            {
              // Closing in finally releases the file even when converting a cell value throws
              // partway through.
              sw.Close();
            }
        }


        /// <summary>
        /// Constructor and file populator.
        /// </summary>
        /// <param name="name">Names the table and adds default columns.</param>
        /// <param name="filename">Populates the table with date in this file.</param>
        /// <param name="pb">Reports the loading status to this progressbar.</param>
        /// <param name="splitchars">Uses this character to split the input to populate the correct columns.</param>
        public DataTableEx(string name, string filename, ProgressBar pb,char[] splitchars) : base(name)
        {
            // Builds the table from the file with no extra columns and no primary key.
            this.Conform(filename,pb,splitchars);
        }

        /// <summary>
        /// Each position in extraind gets an unnamed column in the header, and on every data line
        /// that position is filled with the matching entry of extraval.
        /// </summary>
        public DataTableEx(string name, string filename, ProgressBar pb, char[] splitchars, int[] extraind, string[] extraval) : base (name)
        {
            this.Conform(filename,pb,splitchars,extraind,extraval);
        }
        /// <summary>
        /// With dohash true, AddRow records each row in opthash under GetHashCode(DataRow), and
        /// GetUpdateRows looks rows up there instead of running a Select.
        /// </summary>
        public DataTableEx (string name, bool dohash) : base (name)
        {
          this.dohash = dohash;
        }

        /// <summary>
        /// Builds the string key that opthash uses; this overload does not override
        /// object.GetHashCode. When no primary key is set, the key is CompanyID~EmployeeID with
        /// ~State appended if that column exists, e.g. "C1~E7~PA", and case is kept as it is. Both
        /// of those columns must exist. When a primary key is set, the key values are upper-cased
        /// and joined with '~' in key order, e.g. "c1","v9" gives "C1~V9".
        /// </summary>
        public string GetHashCode(DataRow dr)
        {
          if (this.PrimaryKey == null|| this.PrimaryKey.Length == 0)
            {
              string strret = dr["CompanyID"] +  "~" + dr["EmployeeID"];
              if (dr.Table.Columns.Contains("State"))
                  strret = strret + "~" + dr["State"];
              return strret;
            }
          else
            {
              string retval = "";
              foreach (DataColumn dc in this.PrimaryKey)
                retval = retval + "~" + dr[dc.ColumnName].ToString().ToUpper();
              // Substring(1) removes the '~' that the loop puts in front of the first key value.
              return retval.Substring(1);
            }
        }

        /// <summary>
        /// A list that was never created means no column was ever registered, so this returns false
        /// rather than throwing. The three methods below follow the same rule for their own lists.
        /// </summary>
        public bool HideColumnsContain(string columnname)
        {
          if (this.HideColumns == null)
            return false;
          return this.HideColumns.Contains(columnname);
        }
        public bool ReadOnlyColumnsContain (string columnname)
        {
          if (this.ReadOnlyColumns == null)
            return false;
          return this.ReadOnlyColumns.Contains(columnname);
        }
        /// <summary>
        /// TotalColumns holds TotalColumn objects, not strings; the match on a plain name depends
        /// on TotalColumn.Equals comparing its ColumnName with the string.
        /// </summary>
        public bool TotalColumnsContain(string columnname)
        {
          if (this.TotalColumns == null)
            return false;
          return this.TotalColumns.Contains(columnname);
        }
        public bool FilterColumnsContain(string columnname)
        {
          if (this.FilterColumns == null)
            return false;
          return this.FilterColumns.Contains(columnname);
        }


        /// <summary>
        /// Pairs a column name with the format used to show its total. ToString returns the name
        /// and Equals compares that name with o.ToString(), so a TotalColumn and a plain string
        /// holding the same name count as equal. The argument to Equals must not be null.
        /// </summary>
        public class TotalColumn
        {
          /// <summary>
          /// Constructor.
          /// </summary>
          /// <param name="columnname">Name of column to be totaled.</param>
          /// <param name="format">Format to be shown to the user as total.</param>
          public TotalColumn (string columnname, string format)
          {
            this.ColumnName = columnname;
            this.Format = format;
          }

          /// <summary>
          /// Name of column to be totaled.
          /// </summary>
          public string ColumnName = "";

          /// <summary>
          /// Format to show to the user.
          /// </summary>
          public string Format = "";


			public override string ToString()
			{
				return ColumnName;
			}
			
			public override bool Equals (object o)
			{
				string s = o.ToString();
				return ColumnName == s;
			}
			
			/// <summary>
			/// Returns the name's length, e.g. "Wages" gives 5. Equal names always have equal
			/// lengths, so this stays consistent with Equals; names of the same length simply share
			/// a hash code.
			/// </summary>
			public override int GetHashCode()
			{
				return ColumnName.Length;
			}
        }


        


        /// <summary>
        /// Adds the column name to the list of columns to hide from the user upon presentation.
        /// * Throws an exception if the columnname parameter is not in the table.
        /// </summary>
        /// <param name="columnname">The name of the column.</param>
        public void AddHideColumn(string columnname)
        {
          // The list is created on first use, so GetHiddenColumns and HideCount report null and 0
          // until a column is added.
          if (this.HideColumns == null)
            this.HideColumns = new ArrayList();
          // DataColumnCollection's string indexer returns null for an unknown name, which is how a
          // missing column is detected. Matching is by name only, so adding the same name twice
          // stores it twice.
          if (this.Columns[columnname] == null)
          {
            throw new Exception ("You have attempted to make '" + columnname + "' a hidden column, but the column does not exist in table '" + this.TableName + "'.");
          }
          else
          {
            this.HideColumns.Add(columnname);
          }
        }
        /// <summary>
        /// Searches by exact, case-sensitive name and returns the first entry that matches, or null
        /// when there is no list or no match.
        /// </summary>
        public TotalColumn GetTotalColumn(string columnname)
        {
          if (this.TotalColumns == null)
            return null;
          foreach (TotalColumn tc in this.TotalColumns)
            if (tc.ColumnName == columnname)
              return tc;
          return null;
        }

        /// <summary>
        /// Adds the column name to the list of columns to be totaled from the user upon presentation.
        /// * Throws an exception if the columnname parameter is not in the table.
        /// </summary>
        public void AddTotalColumn(TotalColumn tc)
        {
          if (this.TotalColumns == null)
            this.TotalColumns = new ArrayList();
          // The check runs after the list is created, so a rejected call still leaves TotalColumns
          // non-null and empty.
          if (this.Columns[tc.ColumnName] == null)
          {
            throw new Exception ("You have attempted to make '" + tc.ColumnName + "' a total column, but the column does not exist in table '" + this.TableName + "'.");
          }
          else
          {
            this.TotalColumns.Add(tc);
          }
        }


        /// <summary>
        /// ReadOnlyColumns is created where the field is declared, so this method has no
        /// lazy-creation step of its own.
        /// </summary>
        public void AddReadOnlyColumn(string columnname)
        {
          if (this.Columns[columnname] == null)
          {
            throw new Exception ("You have attempted to make '" + columnname + "' a total column, but the column does not exist in table '" + this.TableName + "'.");
          }
          else
          {
            this.ReadOnlyColumns.Add(columnname);
          }
        }
        /// <summary>
        /// Returns an array of hidden column names or null.
        /// </summary>
        public  object[] GetHiddenColumns()
        {
          // Returns a new object[] copy of the names. Null means no column was ever hidden; the
          // count method below returns 0 in that case.
          if (HideColumns == null)
            return null;
          else 
            return this.HideColumns.ToArray();
        }


        /// <summary>
        /// The elements are TotalColumn objects, not names; use their ColumnName or Format.
        /// </summary>
        public object[] GetTotalColumns()
        {
          if (this.TotalColumns == null)
            return null;
          else 
            return this.TotalColumns.ToArray();
        }

        /// <summary>
        /// The number of columns to total.
        /// </summary>
        public int TotalCount()
        {
          if (this.TotalColumns == null)
            return 0;
          else 
            return this.TotalColumns.Count;
        }


        /// <summary>
        /// The number of columns that are hidden from the user.
        /// </summary>
        public int HideCount()
        {
          if (this.HideColumns == null)
            return 0;
          else
            return this.HideColumns.Count;
        }

        /// <summary>
        /// Makes the column available for use in the LookupFilter combobox.
        /// * Throws an exception if the columnname parameter is not in the table.
        /// </summary>
        /// <param name="columnname">The name of the column.</param>
        public void AddFilterColumn(string columnname)
        {
          if (this.FilterColumns == null)
            this.FilterColumns = new ArrayList();
          if (this.Columns[columnname] == null)
          {
            throw new Exception ("You have attempted to make '" + columnname + "' a filter column, but the column does not exist in table '" + this.TableName + "'.");
          }
          else 
            this.FilterColumns.Add(columnname);
        }

        /// <summary>
        /// Returns an array of filter column names or null.
        /// </summary>
        public  object[] GetFilterColumns()
        {
          if (this.FilterColumns == null)
            return null;
          else 
            return this.FilterColumns.ToArray();
        }

        /// <summary>
        /// The number of columns that can be used in the LookupFilter combobox.
        /// </summary>
        public int FilterCount()
        {
          if (this. FilterColumns == null)
            return 0;
          else 
            return this.FilterColumns.Count;
        }
        

        /// <summary>
        /// Copies only the column names and data types into a fresh DataTableEx. Rows, TableName,
        /// primary key, dohash and the hide/total/filter lists are not carried over.
        /// </summary>
        public DataTableEx GetNewTable()
        {
          DataTableEx retval = new DataTableEx();
          for (int a=0; a < this.Columns.Count;a++)
            retval.Columns.Add(this.Columns[a].ColumnName, this.Columns[a].DataType);
          return retval;
        }

        /// <summary>
        /// Returns the value paired with the first entry of extraplaces that equals place, or an
        /// empty string if there is none. Example: extraplaces {0,3} and extravals {"A","B"} give
        /// "B" for place 3 and "" for place 1. extravals must have an entry at every index where
        /// extraplaces matches.
        /// </summary>
        private string ExtraHere (int place , int[] extraplaces, string[] extravals)
        {
          int i; 
          for (i=0; i<extraplaces.Length;i++)
            if (extraplaces[i] == place)
              break;
          if (i==extraplaces.Length)
            return string.Empty;
          return extravals[i];
        }

        public void Conform (string filename, ProgressBar pb, char[] splitchars)
        {
          this.Conform(filename,pb,splitchars,null,null);
        }
        public void Conform (string filename, ProgressBar pb, char[] splitchars, string[] primkeynames)
        {
          this.Conform(filename,pb,splitchars,null,null,primkeynames);
        }
        public void Conform (string filename, ProgressBar pb, char[] splitchars, int[] extraind, string[] extraval)
        {
          this.Conform(filename,pb,splitchars,extraind,extraval,null);

        }

        /// <summary>
        /// Loads a file into this table in one pass: it resolves the file name, builds columns from
        /// the header when needed, sets the primary key, then reads the data lines. pb must not be
        /// null.
        /// </summary>
        public void Conform(string filename, ProgressBar pb, char[] splitchars, int[] extraind , string[] extraval, string[] primkeys)
        {
          // If the name as given does not exist but the same name with every underscore removed
          // does, that name is used instead. Example: "emp_info.txt" missing and "empinfo.txt"
          // present loads "empinfo.txt"; underscores in directory names are removed too.
          if (!File.Exists(filename) && File.Exists(filename.Replace("_","")))
            filename = filename.Replace("_","");
          StreamReader datafile = null;
          try
          {
            // With no split characters supplied, both '|' and tab separate fields, so a line may
            // mix the two.
            if (splitchars == null)
              splitchars = new char[] {'|' , '\t'};
            // A missing file is not an error; the method returns and the table is left as it was.
            if (!File.Exists(filename))
              return;
            try
            {
              datafile = new StreamReader(filename);
            }
            catch (Exception e)
            {
              throw new Exception ("Error when opening data file (" + e.Message + ")");
            }
            // The progress bar's maximum is the file's length in bytes, and AddLinesDefVals later
            // sets its value to the stream position.
            pb.Value = 0;
            pb.Maximum = (int)datafile.BaseStream.Length;
            // The first line is always read as the header. An empty file returns here without
            // adding any columns.
            string header = datafile.ReadLine();
            if (header == null)
            {
              datafile.Close();
              return;
            }
            string[] cols = header.Split(splitchars);
            // Columns are built only when the table has none or when extra columns are requested.
            // Otherwise the header is read but ignored, and every data line must match the
            // existing column count.
            if (this.Columns.Count == 0 ||(extraind != null && extraind.Length>0))
            {
              int hp = 0;
              // Walks every final column position: positions listed in extraind, and any beyond
              // the header's fields, get an unnamed column. Example: header "ID|Name" with
              // extraind {1} gives "ID", an unnamed column, then "Name". Slashes, backslashes and
              // apostrophes are removed from header names.
              int total = cols.Length + (extraind == null ? 0 : extraind.Length);
              for (int pl=0; pl < total; pl++)
              {
                if (hp >= cols.Length || (extraind != null && Array.IndexOf(extraind, pl) >= 0))
                  this.Columns.Add();
                else
                  this.Columns.Add(cols[hp++].Replace("/","").Replace ("\\","").Replace ("'",""));
              }
              // Key names are looked up among the columns just built. Once the key is set, a later
              // row with the same key makes AddRow throw its "CE Error" exception.
              if (primkeys != null && primkeys.Length > 0)
              {
                DataColumn[] dcs = new DataColumn[primkeys.Length];
                for (int a=0; a < primkeys.Length;a++)
                  dcs[a] = this.Columns[primkeys[a]];
                this.PrimaryKey = dcs;
              }
            }
            // Only AddLinesDefVals inserts extra values into the data lines; AddLines passes no
            // extras.
            if (extraind == null)
              this.AddLines(datafile,pb,splitchars);
            else
              this.AddLinesDefVals(datafile,pb,splitchars,extraind,extraval);
          }
          catch (Exception e6)
          {
            // On any failure the reader is closed, any error from Close is ignored, and the
            // original exception is rethrown with its stack unchanged.
            e6.ToString();
              try 
            { 
              if (datafile != null) 
                datafile.Close (); 
            } 
              catch (Exception) 
            {}
            throw;
          }
          // Only reached after the reader was opened and all lines were read; the early returns
          // above leave through the try block before getting here.
          datafile.Close();


        }

        /// <summary>
        /// Fills in the default '|' and tab separators when none are given, then reads with no
        /// extra columns.
        /// </summary>
        public void AddLines (StreamReader sr, ProgressBar pb , char[] splitchars)
        {
          if (splitchars == null)
            splitchars = new char[] {'|' , '\t'};
          this.AddLinesDefVals(sr,pb,splitchars,null,null);
        }
        /// <summary>
        /// Reads every remaining line of sr into rows. A null result from Common.ReadUpdate ends
        /// the loop, and empty lines are skipped. Every other line must give exactly Columns.Count
        /// fields once the extra values are inserted.
        /// </summary>
        public void AddLinesDefVals(StreamReader sr, ProgressBar pb, char[] splitchars, int[] extraplaces, string[] extravals)
        {
          while (true)
          {
            string line = Common.ReadUpdate(sr, pb);
            if (line == null)
              break;
            if (line == string.Empty)
              continue;

            string[] vals = line.Split(splitchars);

            // Merges the file's fields with the extra values in column order. Example: fields
            // {"a","b"}, extraplaces {1} and extravals {"X"} give {"a","X","b"}. The new array's
            // size is set from extravals.Length, so extraplaces and extravals need the same
            // length.
            if (extraplaces != null)
            {
              string[] newvals = new string [vals.Length + extravals.Length];
              int p=0;
              for (int pl=0; pl < newvals.Length; pl++)
              {
                string typevals = this.ExtraHere(pl,extraplaces,extravals);
                // ExtraHere is called for every position, but its result is used only at positions
                // listed in extraplaces; all other positions take the file's fields in order.
                if (Array.IndexOf(extraplaces, pl) < 0)
                {
                  newvals[pl] = vals[p];
                  p++;
                }
                else
                {
                  newvals[pl] = typevals;
                }
              }
              vals = newvals;
            }
            // A field count that does not match the columns is treated first as a record split by
            // a stray line break. The next line is read, and if the two pieces have one more field
            // than there are columns, they are joined. Example: 5 columns, "1|2|Smi" then "th|4|5"
            // give 3+3=6, and the row becomes {"1","2","Smi","4","5"}. The first field of the
            // continuation line is dropped.
            if (vals.Length != this.Columns.Count)
            {
              string filetype = "exported data file";
              try
              {
                // The cast succeeds only when the reader wraps a FileStream; for any other stream
                // the generic label is kept.
                filetype = Path.GetFileName (((FileStream)sr.BaseStream).Name);
              }
              catch (Exception e)
              {
                e.ToString();
              }
              // This reads a line even when the repair then fails. In that case the method throws
              // below, so the line is never used.
              string newpossibleline = sr.ReadLine();
              if (newpossibleline != null)
              {
                string[] newpossiblevals = newpossibleline.Split(splitchars);
                if (vals.Length + newpossiblevals.Length == this.Columns.Count + 1)
                {
                  // If adding the joined row fails, the error is dropped and the method falls
                  // through to the mismatch exception, which reports the original line.
                  try
                  {
                    string[] newr = new string [vals.Length + newpossiblevals.Length-1];
                    vals.CopyTo (newr,0);
                    for  (int a=1; a < newpossiblevals.Length;a++)
                      newr [a+ vals.Length -1] = newpossiblevals[a];
                    this.AddRow (newr);
                    Syvetix.MagDataSet.WriteIfLogging ("An unexpected character was found in the " + filetype + " table, but MagNET compensated by appending the next record.  The line was: " + line);
                    // continue skips the progress update below; the next update happens after the
                    // following line.
                    continue;
                  }
                  catch (Exception e3)
                  {
                    e3.ToString();
                  }
                }
              }
              // The reader is closed before the mismatch exception is thrown, so a caller such as
              // Conform finds it already closed.
              sr.Close();
              Syvetix.MagDataSet.WriteIfLogging ("Mismatch in file " + filetype + ". Vals: " + vals.Length + " Columns count: " + this.Columns.Count);
              throw new Exception("There was an incorrect amount of information in one of the records in the " + filetype + ".  There were  " + vals.Length + " values but Syvetix Center required " + this.Columns.Count + ".  The line reads as follows: " + line);
            }
            else
              this.AddRow(vals);
          
            // The progress value is the stream position in bytes. Any failure to set it, for
            // example a position outside the bar's range, is ignored so that loading goes on.
            try
            {
              int loc = (int)sr.BaseStream.Position;
              pb.Value = loc;
            }
            catch (Exception e5)
            {
              e5.ToString();
            }
          }
        }
        /// <summary>
        /// This method will add the column names to this DataTableEx object in
        /// the sequential order of the array.
        /// </summary>
        /// <param name="colnames">An array containing strings representing column names</param>
        public void AddColumnRange (string[] colnames)
        {
          // Adds the names in array order as untyped columns. Adding a name that already exists
          // makes DataColumnCollection throw.
          foreach (string s in colnames)
            this.Columns.Add (s);
        }
        /// <summary>
        /// Merges each record of sr into the table through UpdateRow: matching rows are overwritten
        /// and new keys are added. The loop stops when GetSAfromSR returns null at end of stream.
        /// </summary>
        public void  UpdateLines (StreamReader sr, ProgressBar pb, char[] splitchars)

        {
          if (splitchars == null)
            splitchars = new char[] {'\t' , '|'};
          string[] vals = null;
          while ((vals = GetSAfromSR(sr,pb,splitchars))!=null)
          {
            this.UpdateRow(vals);
          }

        }

        /// <summary>
        /// Feeds each record of sr to AddandCombine, so duplicate keys are summed instead of
        /// overwritten. The table must belong to a MagDataSet.
        /// </summary>
        public void  AddandCombineLines (StreamReader sr, ProgressBar pb, char[] splitchars)
        {
          if (splitchars == null)
            splitchars = new char[] {'\t','|'};
          while (true)
          {
            string[] vals = GetSAfromSR(sr,pb,splitchars);
            if (vals == null)
              return;
            this.AddandCombine(vals);
          }
        }
        /// <summary>
        /// Returns the next non-empty line split into fields, or null at end of stream. Unlike
        /// AddLinesDefVals, it inserts no extra values and does not try to repair a split record.
        /// Every failure, including its own field-count exception, reaches the outer catch and is
        /// rethrown with the message "Unexpected error while reading from" the file's name.
        /// </summary>
        private string[] GetSAfromSR (StreamReader sr, ProgressBar pb, char[] splitchars)
        {
          try
          {
            string line = string.Empty;
            // The loop runs again only on an empty line; a null line ends it and is handled just
            // below.
            while (line == string.Empty)
              line = Common.ReadUpdate(sr,pb);
            if (line == null)
              return null;
            string[] vals = line.Split(splitchars);
            if (vals.Length != this.Columns.Count)
            {
              string filetype = "exported data file";
              try
              {
                filetype = Path.GetFileName (((FileStream)sr.BaseStream).Name);
              }
              catch (Exception e)
              {
                e.ToString();
              }
              // The reader is closed only on a field-count mismatch; other read errors leave it
              // open for the caller.
              sr.Close();
              throw new Exception("There was not enough information in one of the records in the " + filetype + ".  There were only " + vals.Length + " values but Syvetix Center required " + this.Columns.Count + ".");
            }
            else
              return vals;
          }
          catch (Exception e)
          {
            string filename = "exported data file";
            try 
            {
              
              filename = Path.GetFileName (((FileStream)sr.BaseStream).Name);
            }
            catch (Exception)
            {}
            throw new Exception ("Unexpected error while reading from " + filename + ".  More information:" + e.Message);
          }
        }


        /// <summary>
        /// Copies the values into a new row by position and combines that row. Passing more values
        /// than there are columns throws; passing fewer leaves the remaining columns at their
        /// defaults.
        /// </summary>
        public void AddandCombine(string[] vals)
        {
          DataRow dr = this.NewRow ();
          for (int a=0; a < vals.Length; a++)
            dr[a] = vals[a];
         this.AddandCombine (dr);
        }

        // A stored amount that is missing or blank counts as zero when a duplicate row is added to it.
        private static void ZeroIfBlank(DataRow row, string column)
        {
          if (row[column] == DBNull.Value || row[column].ToString () == string.Empty)
            row[column] = "0";
        }

        /// <summary>
        /// Adds dr when no row has its key. When exactly one row matches, that row is merged in
        /// place using the rules for whichever MagDataSet table this is. If the table matches none
        /// of those rules, the incoming row is dropped and the existing row stays as it was.
        /// </summary>
        public void AddandCombine(DataRow dr)
        {
          if (this.DataSet == null)
            throw new Exception ("Null dataset in add and combine");

          // For EmployeeStateW2, a row whose quarterly state wages and quarterly tax withheld are
          // both exactly the string "0.00000" is ignored: it is neither added nor combined. Other
          // spellings of zero, such as "0.00", pass through.
          if (this.DataSet != null && (MagDataSet)this.DataSet != null && (MagDataSet) this.DataSet != null && this == ((MagDataSet)this.DataSet).EmployeeStateW2 && dr["QuarterlyStateWages"] != System.DBNull.Value && (string)dr["QuarterlyStateWages"] == "0.00000" && dr["QuarterlyStateTaxWithheld"] != System.DBNull.Value && (string)dr["QuarterlyStateTaxWithheld"] == "0.00000")
          {
            return;
          }
          
          // Finding the match through GetUpdateRows means the result depends on dohash: either the
          // opthash lookup or a primary-key Select.
          DataRow[] updaterows = this.GetUpdateRows (dr);
          if (updaterows.Length == 0)
          {
            this.AddRow(dr);
            return;
          }
          if (updaterows.Length > 1)
            throw new Exception ("Can not perform combination on " + dr.Table.TableName + " because multiple records matched query.");
          DataRow workingrecord = updaterows[0];
          

          // Liabilities: a non-blank incoming LiabilityAmount is added to the stored amount as a
          // decimal, e.g. "100.50" plus "20.25" stores "120.75". A parse failure here is not
          // caught.
          if (this == ((MagDataSet) this.DataSet).Liabilities )
          {
            decimal combineddecs = 0;
            if (dr["LiabilityAmount"] != DBNull.Value && (string)dr["LiabilityAmount"] != string.Empty)
            {
              ZeroIfBlank(workingrecord, "LiabilityAmount");
              combineddecs = decimal.Parse((string)workingrecord["LiabilityAmount"])+decimal.Parse((string)dr["LiabilityAmount"]);
              
              
              workingrecord["LiabilityAmount"] = combineddecs.ToString();
            }
          }
          // EmployeeSutaInfo: the wage columns are summed as decimals and the weeks and hours
          // columns as doubles. Incoming blanks leave the stored value as it is. Any parse error
          // is logged and rethrown.
          if (this == ((MagDataSet) this.DataSet).EmployeeSutaInfo)
          {
            double combinedvalue =0;
            try
            {
              decimal combineddecs = 0;
              
              if (dr["QuarterlySutaWages"] != DBNull.Value && (string)dr["QuarterlySutaWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "QuarterlySutaWages");
                combineddecs = decimal.Parse((string)workingrecord["QuarterlySutaWages"])+decimal.Parse((string)dr["QuarterlySutaWages"]);
                
                
                workingrecord["QuarterlySutaWages"] = combineddecs.ToString();
              }
              
              if (dr["AnnualSutaWages"] != DBNull.Value && (string)dr["AnnualSutaWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "AnnualSutaWages");
                combineddecs = decimal.Parse((string)workingrecord["AnnualSutaWages"])+decimal.Parse((string)dr["AnnualSutaWages"]);
                
                
                workingrecord["AnnualSutaWages"] = combineddecs.ToString();
              }
              if (dr["QuarterlySutaExcessWages"] != DBNull.Value && (string)dr["QuarterlySutaExcessWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "QuarterlySutaExcessWages");
                combineddecs = decimal.Parse((string)workingrecord["QuarterlySutaExcessWages"])+decimal.Parse((string)dr["QuarterlySutaExcessWages"]);
                
                
                workingrecord["QuarterlySutaExcessWages"] = combineddecs.ToString();
              }
              if (dr["AnnualSutaExcessWages"] != DBNull.Value && (string)dr["AnnualSutaExcessWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "AnnualSutaExcessWages");
                combineddecs = decimal.Parse((string)workingrecord["AnnualSutaExcessWages"])+decimal.Parse((string)dr["AnnualSutaExcessWages"]);
                
                
                workingrecord["AnnualSutaExcessWages"] = combineddecs.ToString();
              }
              if (dr["QuarterlyTaxableWages"] != DBNull.Value && (string)dr["QuarterlyTaxableWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "QuarterlyTaxableWages");
                combineddecs = decimal.Parse((string)workingrecord["QuarterlyTaxableWages"])+decimal.Parse((string)dr["QuarterlyTaxableWages"]);
                
                
                workingrecord["QuarterlyTaxableWages"] = combineddecs.ToString();
              }
              if (dr["AnnualTaxableWages"] != DBNull.Value && (string)dr["AnnualTaxableWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "AnnualTaxableWages");
                combineddecs = decimal.Parse((string)workingrecord["AnnualTaxableWages"])+decimal.Parse((string)dr["AnnualTaxableWages"]);
                
                
                workingrecord["AnnualTaxableWages"] = combineddecs.ToString();
              }
              
              if (dr["WeeksWorked"] != DBNull.Value && (string)dr["WeeksWorked"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "WeeksWorked");
                combinedvalue = double.Parse((string)workingrecord["WeeksWorked"])+double.Parse((string)dr["WeeksWorked"]);
                
                
                workingrecord["WeeksWorked"] = combinedvalue.ToString();
              }
              if (dr["HoursWorked"] != DBNull.Value && (string)dr["HoursWorked"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "HoursWorked");
                combinedvalue = double.Parse((string)workingrecord["HoursWorked"])+double.Parse((string)dr["HoursWorked"]);
                
                
                workingrecord["HoursWorked"] = combinedvalue.ToString();
              }
              
              // Each WorkedOn12th flag is copied only when the incoming value is set, that is, not
              // blank, "0", "false" or "f" in any case. A false incoming value never clears a
              // stored true one. Example: stored "0" with incoming "1" becomes "1", while stored
              // "T" with incoming "F" stays "T".
              if (dr["WorkedOn12th1"] != DBNull.Value && (string)dr["WorkedOn12th1"] != string.Empty && (string)dr["WorkedOn12th1"] != "0" && dr["WorkedOn12th1"].ToString().ToLower () != "false" && dr["WorkedOn12th1"].ToString().ToLower () != "f")
              { workingrecord["WorkedOn12th1"] = dr["WorkedOn12th1"];}
              if (dr["WorkedOn12th2"] != DBNull.Value && (string)dr["WorkedOn12th2"] != string.Empty && (string)dr["WorkedOn12th2"] != "0" && dr["WorkedOn12th2"].ToString().ToLower () != "false" && dr["WorkedOn12th2"].ToString().ToLower () != "f")
              { workingrecord["WorkedOn12th2"] = dr["WorkedOn12th2"];}
              if (dr["WorkedOn12th3"] != DBNull.Value && (string)dr["WorkedOn12th3"] != string.Empty && (string)dr["WorkedOn12th3"] != "0" && dr["WorkedOn12th3"].ToString().ToLower () != "false" && dr["WorkedOn12th3"].ToString().ToLower () != "f")
              { workingrecord["WorkedOn12th3"] = dr["WorkedOn12th3"];}

            }
            catch (Exception e)
            {
              Syvetix.MagDataSet.WriteIfLogging("Error while combining records: " + e.Message);
              throw;
            }
            return;
          }
          // EmployeeStateOtherInfo: the quarterly and annual disability wage and tax-withheld
          // columns are summed as decimals. Errors are logged and rethrown.
          if (this == ((MagDataSet) this.DataSet).EmployeeStateOtherInfo)
          {

            try
            {
              decimal combineddecs = 0;
              if (dr["QuarterlyDisabilityWages"] != DBNull.Value && (string)dr["QuarterlyDisabilityWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "QuarterlyDisabilityWages");
                combineddecs = decimal.Parse((string)workingrecord["QuarterlyDisabilityWages"])+decimal.Parse((string)dr["QuarterlyDisabilityWages"]);
                
                
                workingrecord["QuarterlyDisabilityWages"] = combineddecs.ToString();
              }
              if (dr["AnnualDisabilityWages"] != DBNull.Value && (string)dr["AnnualDisabilityWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "AnnualDisabilityWages");
                combineddecs = decimal.Parse((string)workingrecord["AnnualDisabilityWages"])+decimal.Parse((string)dr["AnnualDisabilityWages"]);
                
                
                workingrecord["AnnualDisabilityWages"] = combineddecs.ToString();
              }
              if (dr["QuarterlyDisabilityTaxWithheld"] != DBNull.Value && (string)dr["QuarterlyDisabilityTaxWithheld"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "QuarterlyDisabilityTaxWithheld");
                combineddecs = decimal.Parse((string)workingrecord["QuarterlyDisabilityTaxWithheld"])+decimal.Parse((string)dr["QuarterlyDisabilityTaxWithheld"]);
                
                
                workingrecord["QuarterlyDisabilityTaxWithheld"] = combineddecs.ToString();
              }
              if (dr["AnnualDisabilityTaxWithheld"] != DBNull.Value && (string)dr["AnnualDisabilityTaxWithheld"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "AnnualDisabilityTaxWithheld");
                combineddecs = decimal.Parse((string)workingrecord["AnnualDisabilityTaxWithheld"])+decimal.Parse((string)dr["AnnualDisabilityTaxWithheld"]);
                
                
                workingrecord["AnnualDisabilityTaxWithheld"] = combineddecs.ToString();
              }
            }
            catch (Exception e)
            {
              Syvetix.MagDataSet.WriteIfLogging("Error while combining records: " + e.Message);
              throw;
            }
            return;
          }
          // EmployeeStateW2: the state wage, tax-withheld and three StateW2MiscMoney columns are
          // summed as decimals. The all-zero quarterly rows were already filtered out before this
          // point.
          if (this == ((MagDataSet) this.DataSet).EmployeeStateW2)
          {
            try
            {
              decimal combineddecs = 0;
              if (dr["AnnualStateWages"] != DBNull.Value && (string)dr["AnnualStateWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "AnnualStateWages");
                combineddecs = decimal.Parse((string)workingrecord["AnnualStateWages"])+decimal.Parse((string)dr["AnnualStateWages"]);
                
                
                workingrecord["AnnualStateWages"] = combineddecs.ToString();
              }
              if (dr["AnnualStateTaxWithheld"] != DBNull.Value && (string)dr["AnnualStateTaxWithheld"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "AnnualStateTaxWithheld");
                combineddecs = decimal.Parse((string)workingrecord["AnnualStateTaxWithheld"])+decimal.Parse((string)dr["AnnualStateTaxWithheld"]);
                
                
                workingrecord["AnnualStateTaxWithheld"] = combineddecs.ToString();
              }
              if (dr["QuarterlyStateTaxWithheld"] != DBNull.Value && (string)dr["QuarterlyStateTaxWithheld"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "QuarterlyStateTaxWithheld");
                combineddecs = decimal.Parse((string)workingrecord["QuarterlyStateTaxWithheld"])+decimal.Parse((string)dr["QuarterlyStateTaxWithheld"]);
                
                
                workingrecord["QuarterlyStateTaxWithheld"] = combineddecs.ToString();
              }
              if (dr["QuarterlyStateWages"] != DBNull.Value && (string)dr["QuarterlyStateWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "QuarterlyStateWages");
                combineddecs = decimal.Parse((string)workingrecord["QuarterlyStateWages"])+decimal.Parse((string)dr["QuarterlyStateWages"]);
                
                
                workingrecord["QuarterlyStateWages"] = combineddecs.ToString();
              }
              if (dr["StateW2MiscMoney1"] != DBNull.Value && (string)dr["StateW2MiscMoney1"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "StateW2MiscMoney1");
                combineddecs = decimal.Parse((string)workingrecord["StateW2MiscMoney1"])+decimal.Parse((string)dr["StateW2MiscMoney1"]);
                
                
                workingrecord["StateW2MiscMoney1"] = combineddecs.ToString();
              }
              if (dr["StateW2MiscMoney2"] != DBNull.Value && (string)dr["StateW2MiscMoney2"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "StateW2MiscMoney2");
                combineddecs = decimal.Parse((string)workingrecord["StateW2MiscMoney2"])+decimal.Parse((string)dr["StateW2MiscMoney2"]);
                
                
                workingrecord["StateW2MiscMoney2"] = combineddecs.ToString();
              }
              if (dr["StateW2MiscMoney3"] != DBNull.Value && (string)dr["StateW2MiscMoney3"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "StateW2MiscMoney3");
                combineddecs = decimal.Parse((string)workingrecord["StateW2MiscMoney3"])+decimal.Parse((string)dr["StateW2MiscMoney3"]);
                
                
                workingrecord["StateW2MiscMoney3"] = combineddecs.ToString();
              }
            }
            catch (Exception e)
            {
              Syvetix.MagDataSet.WriteIfLogging("Error while combining statew2: " + e.Message);
              throw;
            }

            return;
          }
          // EmployeeLocalW2: the local wage and tax columns are summed as doubles rather than
          // decimals, so the stored text is double.ToString output.
          if (this == ((MagDataSet) this.DataSet).EmployeeLocalW2)
          {
            try
            {
              double combineddoubles = 0;
              
              if (dr["AnnualLocalWages"] != DBNull.Value && (string)dr["AnnualLocalWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "AnnualLocalWages");
                combineddoubles = double.Parse((string)workingrecord["AnnualLocalWages"])+double.Parse((string)dr["AnnualLocalWages"]);
                
                
                workingrecord["AnnualLocalWages"] = combineddoubles.ToString();
              }
              if (dr["AnnualLocalTaxWithheld"] != DBNull.Value && (string)dr["AnnualLocalTaxWithheld"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "AnnualLocalTaxWithheld");
                combineddoubles = double.Parse((string)workingrecord["AnnualLocalTaxWithheld"])+double.Parse((string)dr["AnnualLocalTaxWithheld"]);
                
                
                workingrecord["AnnualLocalTaxWithheld"] = combineddoubles.ToString();
              }
              if (dr["QuarterlyLocalTaxWithheld"] != DBNull.Value && (string)dr["QuarterlyLocalTaxWithheld"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "QuarterlyLocalTaxWithheld");
                combineddoubles = double.Parse((string)workingrecord["QuarterlyLocalTaxWithheld"])+double.Parse((string)dr["QuarterlyLocalTaxWithheld"]);
                
                
                workingrecord["QuarterlyLocalTaxWithheld"] = combineddoubles.ToString();
              }
              if (dr["QuarterlyLocalWages"] != DBNull.Value && (string)dr["QuarterlyLocalWages"] != string.Empty)
              {
                ZeroIfBlank(workingrecord, "QuarterlyLocalWages");
                combineddoubles = double.Parse((string)workingrecord["QuarterlyLocalWages"])+double.Parse((string)dr["QuarterlyLocalWages"]);
                
                
                workingrecord["QuarterlyLocalWages"] = combineddoubles.ToString();
              }
            }
            catch (Exception e) 
            {
              Syvetix.MagDataSet.WriteIfLogging("Error while combining local w2 records: " + e.Message);
              throw;
            }
            return;
          }
          // EmployeeOtherDeduction: DeductionAmount1 to DeductionAmount3 are summed as doubles.
          // Errors are logged and rethrown.
          if (this == ((MagDataSet) this.DataSet).EmployeeOtherDeduction)
          {
            try
            {
              double combineddoubles = 0;
              if (dr["DeductionAmount1"] != DBNull.Value && (string)dr["DeductionAmount1"]  != string.Empty)
              {
                ZeroIfBlank(workingrecord, "DeductionAmount1");
                combineddoubles = double.Parse((string)workingrecord["DeductionAmount1"])+double.Parse((string)dr["DeductionAmount1"]);
                
                
                workingrecord["DeductionAmount1"] = combineddoubles.ToString();
              }
              if (dr["DeductionAmount2"] != DBNull.Value && (string)dr["DeductionAmount2"]  != string.Empty)
              {
                ZeroIfBlank(workingrecord, "DeductionAmount2");
                combineddoubles = double.Parse((string)workingrecord["DeductionAmount2"])+double.Parse((string)dr["DeductionAmount2"]);
                
                
                workingrecord["DeductionAmount2"] = combineddoubles.ToString();
              }
              if (dr["DeductionAmount3"] != DBNull.Value && (string)dr["DeductionAmount3"]  != string.Empty)
              {
                ZeroIfBlank(workingrecord, "DeductionAmount3");
                combineddoubles = double.Parse((string)workingrecord["DeductionAmount3"])+double.Parse((string)dr["DeductionAmount3"]);
                
                
                workingrecord["DeductionAmount3"] = combineddoubles.ToString();
              }
            }
            catch (Exception e)
            {
              Syvetix.MagDataSet.WriteIfLogging("Error while combining other deduction records: " + e.Message);
              throw;
            }
            return;
          }
          // EmployeeFedW2: a finds the first empty Box14Label slot among 1 to 3, and ends at 4
          // when all three are in use. Example: Box14Label1 filled and Box14Label2 empty gives a =
          // 2.
          if (this == ((MagDataSet) this.DataSet).EmployeeFedW2)
          {
            int a = 1;
            for (; a<=3; a++)
            {
              string colname = "Box14Label"+a.ToString();
              if (workingrecord[colname] == DBNull.Value || (string)workingrecord[colname] == string.Empty)
                break;
            }
            // Key columns, any column whose name contains "indicator", and blank incoming values
            // are all skipped.
            for (int b=0; b < workingrecord.ItemArray.Length; b++)
            {
              if (this.Columns[b].ColumnName == "CompanyID")
                continue;
              if (this.Columns[b].ColumnName == "EmployeeID")
                continue;
              if (this.Columns[b].ColumnName.ToLower().IndexOf("indicator") != -1)
                continue;
              
              if (dr[b] == DBNull.Value || ((string)dr[b]).Trim() == string.Empty)
                continue;
              // A column whose name contains "14" is copied into the stored row's column of the
              // same name with its last character replaced by the slot number, e.g. Box14Amount1
              // with a = 2 writes Box14Amount2. a is fixed for the whole row, so every incoming
              // box-14 column writes into that one slot. Names must end in a single digit.
              if (this.Columns[b].ColumnName.ToLower().IndexOf ("14") != -1)
              {
                if (a == 4)
                {
                  Syvetix.MagDataSet.WriteIfLogging("Could not add " + this.Columns[b].ColumnName + " information because the Federal form can only hold 3 pieces of box14 information per employee and employee #" + workingrecord["EmployeeID"] + " has already used all three.");
                }
                else 
                {
                  string colname = this.Columns[b].ColumnName.Substring (0, this.Columns[b].ColumnName.Length -1);
                  colname = colname + a;
                  workingrecord[colname] = dr[b];
                }
              }
              else
              {
                // For any other column, both values are parsed as decimals and added. A stored
                // DBNull counts as 0, an unparsable value skips the column, and an incoming 0
                // leaves the stored text unchanged.
                decimal wrkingkey = 0.0M;
                decimal curkey = 0.0M;
                try
                {
                  if (workingrecord[b] != System.DBNull.Value)
                    wrkingkey = decimal.Parse ((string)workingrecord[b]);
                  if (dr[b] != System.DBNull.Value)
                    curkey = decimal.Parse ((string)dr[b]);

                }
                catch (Exception) {
                  continue;
                }
                if (curkey == 0.0M)
                  continue;
                wrkingkey = wrkingkey + curkey;
                workingrecord[b] = wrkingkey.ToString();
              }
            }
          }
          // Vendor1099Info: columns other than the keys whose names lack "Box" take the incoming
          // value when it is non-blank and different. Columns whose names contain "Box" are summed
          // as decimals, and a parse failure throws.
          if (this == ((MagDataSet) this.DataSet).Vendor1099Info)
          {
            for (int b=0; b < workingrecord.ItemArray.Length; b++)
            {
              if (this.Columns[b].ColumnName == "CompanyID" || this.Columns[b].ColumnName == "VendorID")
              {
                continue;
              }
              else if (this.Columns[b].ColumnName.IndexOf ("Box") == -1 )
              {
                if (dr[b] != DBNull.Value && dr[b].ToString().Trim() != string.Empty && workingrecord[b].ToString() != dr[b].ToString())
                  workingrecord[b] = dr[b];
              }
              else
              {
                decimal wrkingkey = 0.0M;
                decimal curkey = 0.0M;
                try
                {
                  if (workingrecord[b] != System.DBNull.Value)
                    wrkingkey = decimal.Parse ((string)workingrecord[b]);
                  if (dr[b] != System.DBNull.Value)
                    curkey = decimal.Parse ((string)dr[b]);

                }
                catch (Exception ) {
                  throw new Exception ("Error while combining vendor 1099 payment amounts.");
                }
                if (curkey == 0.0M)
                  continue;
                wrkingkey = wrkingkey + curkey;
                workingrecord[b] = wrkingkey.ToString();
              }
            }
          }
          
          

        }


        public void PossDefStuff()
        {
        }
        /// <summary>
        /// Copies the values into a new row by position and merges it through UpdateRow(DataRow).
        /// vals needs at least Columns.Count entries.
        /// </summary>
        public void UpdateRow(string[] vals)
        {
          DataRow dr = this.NewRow ();
          for (int a=0; a < this.Columns.Count;a++)
            dr[a] = vals[a];
          this.UpdateRow (dr);
        }


        /// <summary>
        /// Turns a hashtable into a row. Assumes that the keys of the hash are equal to the names of the columns.
        /// </summary>
        public DataRow HashToRow(Hashtable rowpairs)
        {
          // Same as HashToRow(rowpairs, false): only exact column names are used, with no
          // "Default" prefix tried.
          return HashToRow (rowpairs, false);
        }

        /// <summary>
        /// Writes val into the first row whose CompanyID matches compid, ignoring case. When state
        /// is given, a Jurisdiction or State column that exists must also equal it. The column is
        /// found as name, then, if allowDefault is set, "Default"+name, then name with "Code"
        /// removed; e.g. "TaxCode" tries "DefaultTaxCode" and then "Tax". Returns false for an
        /// empty table, when no column fits, or when no row matches.
        /// </summary>
        public bool PropComp (string compid, string name, string val, bool allowDefault, string state)
        {
          
          foreach (DataRow dr in this.Rows)
          {
            string actname = name;
            if (!this.Columns.Contains (name))
            {
              if (allowDefault)
              {
                actname = "Default"+name;
                if (!this.Columns.Contains (actname))
                {
                  actname = name.Replace ("Code", "");
                  if (!this.Columns.Contains(actname))
                    return false;
                }
              }
              else
                return false;
            }
            // The column was resolved before the company test, so an unresolvable name returns
            // false on the first row whatever that row holds.
            if (dr["CompanyID"].ToString().ToUpper() == compid.ToUpper())
            {
              if (state == null || ! this.Columns.Contains("Jurisdiction") || (dr["Jurisdiction"] as string) == state)
              {
                if (state == null || !this.Columns.Contains ("State") || (string)dr["State"] == state)
                {
                  dr[actname] = val;
                  return true;
                }
              }
            }
          }
          return false;

        }

        /// <summary>
        /// Builds a new row from the hashtable without adding it to the table. Keys containing "NU"
        /// are skipped. A key with no matching column, even after "Default" is prefixed when that
        /// is allowed, is logged and skipped. Values are trimmed strings, and a failure on one key
        /// is logged without stopping the others. Keys must be strings, since the foreach cast
        /// happens outside the try.
        /// </summary>
        public DataRow HashToRow(Hashtable rowpairs, bool defaultallowed)
        {
          DataRow dr = this.NewRow ();
          foreach (string s in rowpairs.Keys)
          {
            try{
            if (s.IndexOf ("NU") != -1)
              continue;
            string actname = s;
            if (!dr.Table.Columns.Contains (actname))
            {
              if (defaultallowed)
                actname = "Default"+s;

            }
            if (!dr.Table.Columns.Contains (actname))
            {
              Syvetix.MagDataSet.WriteIfLogging("Unable to turn a hash into row. default? " + defaultallowed.ToString () + " keyname: " + s);
              continue;
            }
            dr[actname] = rowpairs[s].ToString().Trim();
            }
            catch (Exception e)
            {
              Syvetix.MagDataSet.WriteIfLogging("Error while turning hashtable into row; def allowed+ " + defaultallowed + " more info: " + e.Message);
            }
          }
          return dr;
        }

        public DataRow[] GetUpdateRows (Hashtable keyhash)
        {
          return  GetUpdateRows (this.HashToRow (keyhash));
        }
        /// <summary>
        /// Returns the existing rows that share dr's key. With dohash set, the lookup is one
        /// opthash entry found by the GetHashCode string, giving zero or one row. Otherwise it runs
        /// a Select built from the primary key, e.g. "CompanyID = 'O''Neil' AND EmployeeID = '7'",
        /// with apostrophes doubled inside the quotes.
        /// </summary>
        public DataRow[] GetUpdateRows (DataRow dr)
        {
          if (this.dohash)
          {
            string s = this.GetHashCode(dr);
            DataRow oref = (DataRow) this.opthash[s];
            if (oref != null)
              return new DataRow[] {oref};
            else
              return new DataRow[] {};
          }
          else
          {
            string changecriteria = "";
            bool first=true;
            // With no primary key set, PrimaryKey is an empty array, the filter stays empty, and
            // Select("") returns every row. Key values are cast to string, so the key columns must
            // hold strings.
            foreach (DataColumn dc in this.PrimaryKey)
            {
              string valname = dc.ColumnName;
              if (dr[valname] == DBNull.Value)
                throw new Exception ("There was a missing key value from a row used to check for previous values.  Keyname: " + valname);
              if (first)
              {
                first=false;
                changecriteria = valname + " = '" + ((string)dr[valname]).Replace ("'", "''") + "'";
              }
              else
                changecriteria = changecriteria + " AND " + valname + " = '" + ((string)dr[valname]).Replace ("'", "''")  + "'";
            }
            return this.Select(changecriteria);
          }
        }
        

        /// <summary>
        /// Updates a row.
        /// </summary>
        public void UpdateRow(DataRow passedrow)
        {
          // Adds the row when no match exists and throws when several match. Otherwise it copies
          // each non-null incoming value into the match by column index, skipping values made only
          // of '0' characters. Example: "0" and "000" are skipped but "0.00" is copied, because
          // removing zeros leaves ".". passedrow needs this table's column layout and string
          // values.
          DataRow[] dra = this.GetUpdateRows (passedrow);
          if (dra.Length == 0)
            this.AddRow(passedrow);
          else if (dra.Length > 1)
            throw new Exception ("Unable to complete update -- more than one row matched primary key.");
          else
          {
            DataRow dr = dra[0];
            for (int a=0; a < passedrow.Table.Columns.Count; a++)
              if ((object)passedrow[a] != null && passedrow[a] != System.DBNull.Value && passedrow[a] != null && ((string)passedrow[a]).Replace ("0", "") != string.Empty)
                dr[a] = passedrow[a];
          }
        }
        /// <summary>
        /// Matches AddLines, UpdateLines and AddandCombineLines, so PrepareAndPerform can run any
        /// of them on a file.
        /// </summary>
        public delegate void LineConsumer (StreamReader sr, ProgressBar pb, char[] SplitChars);

        /// <summary>
        /// Opens the file through Common.PrepareFile and appends its lines with AddLines, splitting
        /// on both tab and '|'.
        /// </summary>
        public void PrepareAndAdd(string filename, ProgressBar pb)
        {
          this.PrepareAndPerform(filename,pb,new DataTableEx.LineConsumer (AddLines));
        }
        /// <summary>
        /// Whatever the consumer does, the reader from Common.PrepareFile is closed in finally,
        /// even when the consumer throws.
        /// </summary>
        public void PrepareAndPerform(string filename, ProgressBar pb, LineConsumer lc)
        {
          StreamReader sr = Common.PrepareFile(filename,pb);
          try
          {
            lc (sr,pb,"\t|".ToCharArray());
          }
          finally
          {
            sr.Close();
          }
        }
        /// <summary>
        /// Copies the first Columns.Count values into a new row by position; extra values are
        /// ignored and missing ones throw.
        /// </summary>
        public void AddRow(string[] vals)
        {
          DataRow dr = this.NewRow ();
          for (int a=0; a < this.Columns.Count;a++)
            dr[a] = vals[a];
          this.AddRow (dr);
        }

        /// <summary>
        /// The row is added to Rows first, and its opthash entry is written only if that succeeds.
        /// A later row with the same hash key replaces the earlier entry. Constraint failures, such
        /// as a duplicate primary key, are rethrown with "ICE Error" or "CE Error" in front, and
        /// any other failure as "Unexpected error".
        /// </summary>
        public void AddRow(DataRow dr)
        {
          try
          {

            this.Rows.Add(dr);
            if (this.dohash)
            {
              string str = GetHashCode(dr);
              this.opthash[str] = dr;
            }
          }
          catch (System.Data.InvalidConstraintException e)
          {
            throw new Exception ("ICE Error: Could not add row to " + dr.Table.TableName +" because " + e.Message);
          }
          catch (System.Data.ConstraintException e)
          {
            throw new Exception ("CE Error: Could not add row to " + dr.Table.TableName +" because " + e.Message);
          }
          catch (Exception e4)
          {
            e4.ToString();
            throw new Exception ("Unexpected error.  Could not add row to " + dr.Table.TableName + " because " + e4.Message);
          }

        }
        
        /// <summary>
        /// When true, AddRow fills opthash and GetUpdateRows uses it instead of Select; it is set
        /// only by the (string, bool) constructor or by assignment.
        /// </summary>
        public bool dohash = false;
        /// <summary>
        /// Maps each GetHashCode(DataRow) key string to the row most recently added under it
        /// through AddRow.
        /// </summary>
        public Hashtable opthash = new Hashtable ();


        public bool AllowEdit = true;
        public bool AllowNew = true;
        public bool AllowDelete = true;
        
        
        /// <summary>
        /// An ArrayList of columns that should be hidden from the user.
        /// </summary>
        private ArrayList HideColumns;

        /// <summary>
        /// An ArrayList of columns that can be used in the LookupFilter's combobox.
        /// </summary>
        public ArrayList FilterColumns;

        /// <summary>
        /// An ArrayList of names of columns to be totaled.
        /// </summary>
        public ArrayList TotalColumns;



        /// <summary>
        /// An arraylist of expected primary keys (strings).
        /// </summary>
        public System.Collections.ArrayList primchoice = new ArrayList();
        

        /// <summary>
        /// An ArrayList of readonly columns.
        /// </summary>
        public ArrayList ReadOnlyColumns = new ArrayList();

    }
}
