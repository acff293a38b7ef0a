/*
 * Reads an XML source file into a MagDataSet by streaming it with XmlTextReader and mapping
 * element names to dataset tables. The path overload of Extract opens the file set by Init and
 * hands the stream to the stream overload. That overload resets the dataset, rebuilds the
 * element-to-table map and the extra-attribute lists, then walks the nodes in order. A mapped
 * element pushes the current table on a stack and adds a row whose keys are inherited from the
 * parent row or read from attributes. Column-named elements fill that row from their Value
 * attribute, and the mapped closing tag pops the stack.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using IIntegration;
using System.Data;
using System.Xml;
using System.IO;

namespace Syvetix 
{
	public class XmlSourceIntegration:IIntegration.IIntegration
	{
		private string path;
		/// <summary>
		/// Dataset built by the last stream Extract; the path overload returns this field unchanged
		/// when the file does not exist.
		/// </summary>
		private MagDataSet mds;
    /// <summary>
    /// Counts key columns blanked after an exception; it is never reset, so it accumulates across
    /// Extract calls on one instance.
    /// </summary>
    private int missingpk = 0;
		private Hashtable tables = new Hashtable();
    private Hashtable primarykeys = new Hashtable();
    /// <summary>
    /// Table name to the row most recently added to that table; field elements write into it and
    /// nested tables copy their inherited keys from it.
    /// </summary>
    private Hashtable currentrows = new Hashtable();
    /// <summary>
    /// Table name to a list of attribute names copied into each new row besides the primary keys.
    /// </summary>
    private Hashtable nonkeyattributes = new Hashtable();

		public XmlSourceIntegration()
		{
			
		}

		public string PackNum
		{
			get{return "-69";}
		}

    /// <summary>
    /// Describes the single argument that Init reads as args[0].
    /// </summary>
    public ArrayList GetArgDescriptions()
    {
      ArrayList al = new ArrayList();
      al.Add(new IIntegration.ArgDescription("Xml Source File Path", "".GetType(), "The full path to an Xml Source File."));
      return al;
    }

    public string name
    {
      get{ return "Existing Xml Source File"; }
    }

		/// <summary>
		/// args must hold at least one element, or indexing args[0] throws.
		/// </summary>
		public void Init(string[] args)
		{
			MagDataSet.MakeLog("xmlfile");
			path = args[0];
		}

		public MagDataSet Extract(ProgressBar curbar, ProgressBar totbar, Label curlab)
		{
      if(!File.Exists(path))
      {
        MagDataSet.WriteIfLogging("The path passed in ('" + path + "') is not a valid file, the integration failed.");
        return mds;
      }
      // The using block closes the file once the stream overload has returned its dataset.
      using(FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
      {
        return Extract(fs, curbar, totbar, curlab);
      }
		}

		public MagDataSet Extract(Stream stream, ProgressBar curbar, ProgressBar totbar, Label curlab)
		{
			mds = new MagDataSet();
			XmlTextReader xtr = new XmlTextReader(stream);
			// A null resolver keeps the reader from fetching external resources the document
			// references.
			xtr.XmlResolver = null;
			// Placeholder with no columns or keys that sits at the bottom of the stack, so nothing
			// matches as a field and nothing is inherited until the first mapped element opens.
			DataTableEx currenttable = new DataTableEx();

			Stack tblstack = new Stack();

			// The bars are scaled to the stream length, so the stream must support Length and
			// Position.
			totbar.Maximum = (int)stream.Length;
			curbar.Value = 0;
			curbar.Maximum = totbar.Maximum;
			curlab.Text = "Reading Xml File";
			Application.DoEvents();

			InitializeTablesHash();
			InitializeNonKeyAttributesHash();
			try
			{
				while(xtr.Read())
				{
					totbar.Value = (int)stream.Position;
          if(xtr.Name == "CreatorName" && xtr.NodeType == XmlNodeType.Element && xtr["Value"] == "SyveTix Software")
            mds.combined = true;
					if(xtr.Name.StartsWith("Vendor"))
						xtr.Name.ToString();
          if(xtr.Name.StartsWith("Form1099"))
            xtr.Name.ToString();
					// Checked before the table branch, so a name that is both a column of the
					// current table and a key in tables is written as a field; a missing current
					// row or a bad value is logged and skipped.
					if(currenttable.Columns.Contains(xtr.Name) && (xtr.NodeType == XmlNodeType.Element || xtr.NodeType == XmlNodeType.Attribute))
					{
						try
						{
							DataRow dr = (DataRow)currentrows[currenttable.TableName];
							dr[xtr.Name] = xtr["Value"];
					    }
						catch(System.Exception ex)
						{
              MagDataSet.WriteIfLogging("Error attempting to put data in field: "+ex.Message);
						}
					}
          else if(xtr.Name == "Box12" && xtr.NodeType == XmlNodeType.Element && !xtr.IsEmptyElement)
          {
            while(xtr.Read())
            {
              if(xtr.Name == "Box12" && xtr.NodeType == XmlNodeType.EndElement)
                break;
              if(xtr.Name == "Amount" && xtr.NodeType == XmlNodeType.Element)
              {
                try
                {
                  DataRow dr = (DataRow)currentrows[currenttable.TableName];
                  dr["Box12"+xtr["Code"].ToString().Trim()] = xtr["Value"];
                }
                catch(System.Exception ex)
                {
                  MagDataSet.WriteIfLogging("Error getting Box 12 Value: "+ex.Message);
                }
              }
            }
          }
          else if(xtr.Name == "Box1099" && xtr.NodeType == XmlNodeType.Element && xtr.IsEmptyElement)
          {
            try
            {
              DataRow dr = (DataRow)currentrows[currenttable.TableName];
              dr["Box"+xtr["Number"].ToString().Trim().ToUpper()] = xtr["Value"];
            }
            catch(System.Exception ex)
            {
              MagDataSet.WriteIfLogging("Error getting Box1099 Value: "+ex.Message);
            }
          }
          else if(xtr.Name == "ScheduleB" && xtr.NodeType == XmlNodeType.Element)
          {
            string month = xtr.GetAttribute("Month");
            if(!xtr.IsEmptyElement)
            {
              while(xtr.Read())
              {
                if(xtr.Name == "ScheduleB" && xtr.NodeType == XmlNodeType.EndElement)
                  break;
                if(xtr.Name == "DailyTaxLiability" && xtr.NodeType == XmlNodeType.Element)
                {
                  try
                  {
                    DataRow dr = mds.Company941ScheduleB.NewRow();
                    dr["CompanyID"] = ((DataRow)currentrows[currenttable.TableName])["CompanyID"];
                    dr["Month"] = month;
                    dr["Day"] = xtr.GetAttribute("Day");
                    dr["DailyTaxLiability"] = xtr.GetAttribute("Value");
                    mds.Company941ScheduleB.AddRow(dr);
                  }
                  catch(System.Exception ex)
                  {
                    MagDataSet.WriteIfLogging("Error getting DailyTaxLiability Value: "+ex.Message);
                  }
                }
              }
            }
          }
					else if(tables.Contains(xtr.Name) && xtr.NodeType == XmlNodeType.Element && (!xtr.IsEmptyElement || xtr.Name == "EParameter"))
					{
						if(xtr.Name.StartsWith("Vendor"))
							xtr.Name.ToString();
            if(xtr.Name.StartsWith("Form1099"))
              xtr.Name.ToString();
						// Captured before switching tables so the new row can inherit matching key
						// values from the parent table's current row.
						DataColumn[] origrowpk = currenttable.PrimaryKey;
						tblstack.Push(currenttable);
						currenttable = (DataTableEx)mds.Tables[tables[xtr.Name].ToString()];
            currenttable.dohash = true;

						DataRow dr = currenttable.NewRow();

						DataColumn[] pk = currenttable.PrimaryKey;
						// Each key column is filled from a same-named key of the parent's current
						// row; otherwise it falls back to the element's attribute of that name.
						for(int i = 0; i < pk.Length; i++)
						{
              if(pk[i].ColumnName == "ParameterName")
                pk[i].ColumnName.ToString();
							for(int j = 0; j < origrowpk.Length; j++)
							{
								if(origrowpk[j].ColumnName == pk[i].ColumnName)
								{
									try
									{
										DataRow origrow = (DataRow)currentrows[origrowpk[j].Table.TableName];
										dr[pk[i].ColumnName] = origrow[origrowpk[j].ColumnName];
										break;
									}
									catch(System.Exception ex)
									{
                    ex.ToString();
                  }
								}
							}

							// A missing attribute yields an empty string rather than DBNull; for
							// ParameterName the key comes from the Name attribute and
							// ParameterValue from Value.
							if(dr[pk[i].ColumnName] == DBNull.Value)
							{
								string tmpcol = string.Empty;
								try
								{
									tmpcol = xtr.GetAttribute(pk[i].ColumnName);
									if(tmpcol == null)
										tmpcol = "";
                  if(pk[i].ColumnName == "ParameterName")
                  {
                    tmpcol = xtr.GetAttribute("Name");
                    dr["ParameterValue"] = xtr.GetAttribute("Value");
                  }
									dr[pk[i].ColumnName] = tmpcol;
								}
								catch
								{
									dr[pk[i].ColumnName] = "";
                  missingpk++;
								}
							}
						}
            
            // An absent attribute reads as null through the indexer, and any failure to set the
            // column is ignored.
            if(nonkeyattributes.Contains(currenttable.TableName))
            {
              ArrayList nonkeyatts = (ArrayList)nonkeyattributes[currenttable.TableName];
              foreach(string nonkeyatt in nonkeyatts)
              {
                try
                {
                  dr[nonkeyatt] = xtr[nonkeyatt];
                }
                catch(System.Exception)
                {}
              }
            }
            string primarykey;
            // Runs once; the loop exists so the break for an unresolvable duplicate skips adding
            // the row.
            while(true)
            {
              try
              {
                // Any rows returned for dr are treated as a primary-key clash.
                if(currenttable.GetUpdateRows(dr).Length > 0)
                {
                  string avoidcolumn = null;
                  string columnnames = null;
                  foreach(DataColumn dc in dr.Table.PrimaryKey)
                  {
                    primarykey = dc.ColumnName;
                    columnnames += primarykey+",";
                    // A key becomes the one to alter when the first half of its name occurs in the
                    // table name, ignoring case: key "EmployeeID" is 10 long, so "emplo" is
                    // searched and found in "employeeinfo". The last such key wins.
                    if(dr.Table.TableName.ToLower().IndexOf(primarykey.Substring(0,primarykey.Length/2).ToLower()) != -1)
                      avoidcolumn = primarykey;
                  }
                  if(avoidcolumn == null)
                  {
                    MagDataSet.WriteIfLogging("Error adding row to table "+currenttable.TableName+" because a row with the same primary keys was already present.  Primary keys were: "+columnnames);
                    break;
                  }
                  // Appends "+" until no clash remains, so "1001" becomes "1001+" and then
                  // "1001++".
                  do
                  {
                    dr[avoidcolumn] = dr[avoidcolumn]+"+";
                  }
                  while(currenttable.GetUpdateRows(dr).Length > 0);
                  MagDataSet.WriteIfLogging("A duplicate row was found for table "+currenttable.TableName+", so its "+avoidcolumn+" was autogenerated to become "+dr[avoidcolumn]+" in a successful attempt to make it unique.");
                }
                // After a successful add the row becomes current for its table; if AddRow throws,
                // the previous current row stays in place.
                currenttable.AddRow(dr);
						    if(currentrows.Contains(currenttable.TableName))
							    currentrows[currenttable.TableName] = dr;
						    else
							    currentrows.Add(currenttable.TableName,dr);
              }
              catch(System.Exception ex)
              {
                MagDataSet.WriteIfLogging("Error Adding Row to table '"+currenttable.TableName+"' : "+ex.Message);
              }
              if(xtr.IsEmptyElement && xtr.Name == "EParameter")
                currenttable = (DataTableEx)tblstack.Pop();
              break;
            }
					}
					else 
					{
            
						// The closing tag of a mapped element restores the parent table; comments,
						// text and other node kinds are only logged.
						if(tables.Contains(xtr.Name) && xtr.NodeType == XmlNodeType.EndElement)
							currenttable = (DataTableEx)tblstack.Pop();
            
            if(xtr.NodeType != XmlNodeType.Whitespace && xtr.NodeType != XmlNodeType.Element && 
              xtr.NodeType != XmlNodeType.EndElement && xtr.NodeType != XmlNodeType.XmlDeclaration)
              MagDataSet.WriteIfLogging("There was an unexpected NodeType in the Xml.  NodeType - '"+xtr.NodeType.ToString()+"' NodeName - '"+xtr.Name+"' NodeValue - '"+xtr.Value+"'.");
					}
				}
			}
			catch(System.Exception ex)
			{
				// Any exception from the reader ends the walk, but rows added so far stay in the
				// returned dataset.
				MagDataSet.WriteIfLogging("Error reading Xml file, the import is incomplete: "+ex.Message);
			}
      MagDataSet.WriteIfLogging("We had "+missingpk.ToString()+" missing/blank primary keys (for speed purposes)");
      // Closes the log opened by MakeLog in Init.
      if(MagDataSet.logwriter != null)
        MagDataSet.logwriter.Close();
			return mds;
		}

		/// <summary>
		/// Rebuilt on every Extract; Hashtable.Add throws on a repeated key, so each element name
		/// can be listed only once.
		/// </summary>
		private void InitializeTablesHash()
		{
      tables = new Hashtable();
			tables.Add("Company", "CompanyInfo");
			tables.Add("Employee", "EmployeeInfo");
			tables.Add("Suta", "EmployeeSutaInfo");
			tables.Add("StateOther", "EmployeeStateOtherInfo");
			tables.Add("StateW2", "EmployeeStateW2Info");
			tables.Add("LocalW2", "EmployeeLocalW2Info");
			tables.Add("CompanyStateW2Info", "CompanyStateW2Info");
			tables.Add("CompanyLocalW2Info", "CompanyLocalW2Info");
			tables.Add("TaxDeposit", "PayrollTaxDeposits");
			tables.Add("CompanySutaInfo", "CompanySutaInfo");
			tables.Add("CompanyFederalW2Info", "CompanyFederalW2Info");
			tables.Add("CompanyCanadaInfo", "CompanyCanadaInfo");
			tables.Add("CompanyNewHireInfo", "CompanyNewHireInfo");
			tables.Add("FederalW2", "EmployeeFederalW2Info");
			tables.Add("Canada", "EmployeeCanadaInfo");
			tables.Add("Vendor", "VendorInfo");
			tables.Add("Company1099Info", "Company1099Info");
			tables.Add("CompanyContribution401kInfo", "CompanyContribution401kInfo");
			tables.Add("Contribution401k", "EmployeeContribution401kInfo");
			tables.Add("OtherDeduction", "EmployeeOtherDeductionInfo");
			tables.Add("ChildSupport", "EmployeeChildSupportInfo");
			tables.Add("CompanyChildSupportInfo", "CompanyChildSupportInfo");
			tables.Add("Form1099", "Vendor1099Info");
			tables.Add("Company941Info", "Company941Info");
      tables.Add("Company940Info", "Company940Info");
			tables.Add("Company940StateCreditReduction", "Company940StateCreditReductions");
			tables.Add("CanadaROE", "EmployeeCanadaROEInfo");
			tables.Add("Dependent", "EmployeeDependentInfo");
			tables.Add("Insurance", "EmployeeInsuranceInfo");
			tables.Add("CompanySSNVInfo", "CompanySSNVInfo");
			tables.Add("Worksite", "CompanyWorksiteInfo");
			tables.Add("CurrentEmploymentStatistics", "CompanyCurrentEmploymentStatisticsInfo");
			tables.Add("Company8027Info", "Company8027Info");
			tables.Add("OtherInformation", "EmployeeCanadaOtherInfo");
      tables.Add("Client", "Company941ScheduleR");
      tables.Add("Payment", "PaymentInfo");
      tables.Add("PaymentHistory", "PaymentHistoryInfo");
      tables.Add("Liability", "LiabilityInfo");
      tables.Add("LiabilityDetail", "LiabilityDetailInfo");
      tables.Add("EParameter", "CompanyEParameterInfo");
      tables.Add("EncryptedField", "CompanyEncryptedFieldInfo");
      tables.Add("Total", "TotalInfo");
		}

    /// <summary>
    /// Only CompanyInfo and CompanyEParameterInfo rows receive extra attributes; every other table
    /// gets only its key columns from the opening tag.
    /// </summary>
    private void InitializeNonKeyAttributesHash()
    {
      nonkeyattributes = new Hashtable();

      ArrayList companyinfo = new ArrayList();
      companyinfo.Add("IsSubmitter");
      nonkeyattributes.Add("CompanyInfo", companyinfo);

      ArrayList ep = new ArrayList();
      ep.Add("DataType");
      nonkeyattributes.Add("CompanyEParameterInfo", ep);
    }
	}
}
