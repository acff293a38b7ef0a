/*
 * Turns an XML export of company, employee and worksite data into a fixed-width text report, plus
 * a totals.xml summary and a tot.tmp listing built from it. Build parses the XML into an EEOState,
 * then CreateEEOFile drops employees outside the report period, logs problems, writes one record
 * per location and writes totals.xml, and ConvertTotals reads totals.xml back. The fields
 * fiToBuild, mainCompanyLocation and es hold per-build state: FillEEOInformation, WriteRecord and
 * GetEmployeeCount read them rather than taking parameters, so Build must assign them first. Bad
 * data usually does not stop the run: it raises fiToBuild.ErrorCount, appends a three-line entry
 * to log.tmp, and SizeString writes '!' characters in place of the value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using System.Windows.Forms;

namespace Syvetix.EEO
{
    using FileBuilder = Syvetix.StandAloneFiler.FileBuilder;

    /// <summary>
    /// Implements ICreator. One instance keeps its parse results in fields, and mainCompanyLocation
    /// is created only once per instance, so a second Build on the same instance starts with the
    /// address values left by the first.
    /// </summary>
    public class EEOCCreator : ICreator
    {
        /// <summary>
        /// Set by Build. Its OutputDirectory locates log.tmp, totals.xml and tot.tmp, and every
        /// logged data problem increments its ErrorCount.
        /// </summary>
        FilingInfo fiToBuild;
        FileBuilder.FilingInfoDelegate callback;
        /// <summary>
        /// Collects the company's own address, name, phone and unit number from top-level XML
        /// nodes. It becomes the only location when the filer is not multi-site.
        /// </summary>
        LocationInformation mainCompanyLocation = new LocationInformation("PRIMARY");

        /// <summary>
        /// Parsed report state assigned in Build. WriteRecord and GetEmployeeCount read this field
        /// directly, so it must be set before CreateEEOFile runs.
        /// </summary>
        EEOState es = null;

        /// <summary>
        /// Only a TaxType exactly equal to "EEO" is claimed, using an ordinal, case-sensitive
        /// comparison, so "eeo" is not claimed.
        /// </summary>
        public bool ClaimResponsibility(FilingInfo fiToBuild)
        {
            return (fiToBuild.TaxType == "EEO");
        }


        /// <summary>
        /// OutputFile stays null if parsing throws, because it is assigned only after
        /// FillEEOStateFromXML returns. It is assigned before CreateEEOFile, so the caller still
        /// gets the path when a UserFriendlyException later stops the writing part-way.
        /// </summary>
        public void Build(FilingInfo fiToBuild, FileBuilder.FilingInfoDelegate callback, out string OutputFile)
        {
            this.fiToBuild = fiToBuild;
            this.callback = callback;
            OutputFile = null;

            try
            {
                //es is the state
                es = FillEEOStateFromXML(fiToBuild.InputXML);
                // The report name joins the output directory, a fixed prefix and the file-safe
                // company name, for example "<dir>\EEO Survey for <name>.txt".
                string outfile = fiToBuild.OutputDirectory + "\\EEO Survey for " + FileUtils.GetFileSafeName(fiToBuild.ActualCompanyName) + ".txt";
                OutputFile = outfile;
                CreateEEOFile(outfile, es);

                // Must follow CreateEEOFile, which writes the totals.xml that ConvertTotals loads
                // from the same directory.
                ConvertTotals(fiToBuild.OutputDirectory);
            }
            catch (UserFriendlyException userEx)
            {
                // A UserFriendlyException is counted and logged, not rethrown, so Build returns
                // normally. The entry uses the same three-line log.tmp format as the other errors:
                // a '~' heading, an "Error~~" message and a fixed closing line.
                fiToBuild.ErrorCount++;
                using (StreamWriter sw = new StreamWriter(fiToBuild.OutputDirectory + "\\log.tmp", true))
                {
                    sw.WriteLine("~General Error");
                    sw.WriteLine("Error~~" + userEx.Message);
                    sw.WriteLine("You could find this information in your file.");
                }
            }
            catch (Exception e)
            {
                // Any other exception is logged and then rethrown with "throw;", which keeps the
                // original stack trace.
                Logger.WriteToLog("Error while making EEO File totals", e);
                throw;
            }
        }

        /// <summary>
        /// Loads inputXML with XmlDocument.Load, so it is a path or URI, not XML text. It fills an
        /// EEOState from the first child of the NewDataSet element and re-keys the primary location
        /// as "PRIMARY".
        /// </summary>
        private EEOState FillEEOStateFromXML(string inputXML)
        {
            try
            {
                EEOState eeoState = new EEOState();

                eeoState.CompanyInformation = new TypicaCompany();
                eeoState.MultiLocations = new Dictionary<string, LocationInformation>();

                XmlDocument inXml = new XmlDocument();
                // With a null resolver, Load does not fetch external DTDs or entities that the
                // document refers to.
                inXml.XmlResolver = null;
                inXml.Load(inputXML);


                XmlNode newDataSetNode = null;

                // Finds the first top-level element named NewDataSet. If there is none,
                // newDataSetNode stays null and the FirstChild access below throws
                // NullReferenceException.
                foreach (XmlNode node in inXml.ChildNodes)
                {
                    if (node.Name == "NewDataSet")
                    {
                        newDataSetNode = node;
                        break;
                    }
                }

                // Only the first child of NewDataSet is read. Any sibling data sets after it are
                // ignored.
                XmlNode dataSetNode = newDataSetNode.FirstChild;

                foreach (XmlNode valuesNode in dataSetNode)
                {
                    // Skips comments, text and other non-element nodes so that only named data
                    // elements reach the checks below.
                    if (valuesNode.NodeType != XmlNodeType.Element)
                        continue;

                    if (valuesNode.Name == "Employees")
                    {
                        eeoState.CompanyInformation.IncludedEmployees = GetEmployeeInformation(valuesNode);
                        continue;
                    }

                    if (valuesNode.Name == "CompanyEEOInfo")
                    {
                        FillEEOInformation(eeoState, valuesNode);
                        continue;
                    }

                    // Worksites are read only when MultiSiteEmployer is already true. That flag is
                    // set by the CompanyEEOInfo node, so CompanyEEOInfo must come before Worksites
                    // in document order, or every worksite is skipped.
                    if (valuesNode.Name == "Worksites" && eeoState.MultiSiteEmployer)
                    {
                        foreach (XmlNode siteNode in valuesNode.ChildNodes)
                        {
                            LocationInformation worksite = GetLocationInformation(siteNode);

                            // Dictionary.Add throws ArgumentException if two worksites share the
                            // same upper-cased WorksiteID.
                            eeoState.MultiLocations.Add(worksite.LocationID, worksite);
                        }

                        continue;
                    }

                    // Each remaining scalar node carries its data in a "Value" attribute, and a
                    // missing attribute throws NullReferenceException. Chained assignments copy
                    // address fields into both CompanyInformation and mainCompanyLocation.
                    switch (valuesNode.Name)
                    {
                        case "CompanyID":
                            eeoState.CompanyInformation.CompanyID = valuesNode.Attributes["Value"].Value;
                            // Reading CompanyID resets the main location's ID to "PRIMARY", the
                            // key that CreateEEOFile and GetEmployeeCount look up.
                            mainCompanyLocation.LocationID = "PRIMARY";
                            break;
                        case "cAddress1":
                            eeoState.CompanyInformation.Address1 = mainCompanyLocation.Address1 = valuesNode.Attributes["Value"].Value;
                            break;
                        case "cAddress2":
                            eeoState.CompanyInformation.Address2 = mainCompanyLocation.Address2 = valuesNode.Attributes["Value"].Value;
                            break;
                        case "cCity":
                            eeoState.CompanyInformation.City = mainCompanyLocation.City = valuesNode.Attributes["Value"].Value;
                            break;
                        case "CompanyName":
                            eeoState.CompanyInformation.CompanyName = valuesNode.Attributes["Value"].Value;
                            // The main location's establishment name is the company name. In
                            // multi-site files, worksites instead take theirs from wCompanyName.
                            mainCompanyLocation.EstablishmentName = eeoState.CompanyInformation.CompanyName;
                            break;
                        case "cCountyCode":
                            eeoState.CompanyInformation.County = mainCompanyLocation.County = valuesNode.Attributes["Value"].Value;
                            break;
                        case "EIN":
                            eeoState.CompanyInformation.EIN = valuesNode.Attributes["Value"].Value;
                            break;
                        case "Contact":
                            // Contact is a nested element whose children are matched by name.
                            // Unknown children are ignored.
                            foreach (XmlNode contactNode in valuesNode.ChildNodes)
                            {
                                switch (contactNode.Name)
                                {
                                    case "ContactName":
                                        eeoState.CompanyInformation.Contact = contactNode.Attributes["Value"].Value;
                                        break;
                                    case "ContactTitle":
                                        eeoState.CompanyInformation.ContactTitle = contactNode.Attributes["Value"].Value;
                                        break;
                                    case "ContactEmail":
                                        eeoState.CompanyInformation.Email = contactNode.Attributes["Value"].Value;
                                        break;
                                    case "ContactFax":
                                        eeoState.CompanyInformation.Fax = contactNode.Attributes["Value"].Value;
                                        break;
                                    case "ContactPhone":
                                        // The contact phone also becomes the main location's
                                        // phone, which WriteRecord writes as the location phone
                                        // for single-site filers.
                                        eeoState.CompanyInformation.Phone = mainCompanyLocation.Phone = contactNode.Attributes["Value"].Value;
                                        break;
                                }
                            }
                            break;
                        case "cState":
                            eeoState.CompanyInformation.State = mainCompanyLocation.State = valuesNode.Attributes["Value"].Value;
                            break;
                        case "cZip":
                            eeoState.CompanyInformation.Zip = mainCompanyLocation.Zip = valuesNode.Attributes["Value"].Value;
                            break;
                    }
                }

                // A single-site filer always ends with exactly one location, mainCompanyLocation
                // under "PRIMARY". No worksites were parsed, because the Worksites branch needs
                // the multi-site flag.
                if (!eeoState.MultiSiteEmployer)
                {
                    eeoState.MultiLocations = new Dictionary<string, LocationInformation>();
                    eeoState.MultiLocations.Add("PRIMARY", mainCompanyLocation);
                }
                else
                {
                    // Moves the worksite whose ID equals PrimaryLocation to the key "PRIMARY". For
                    // example, an entry keyed "HQ" is removed, gets LocationID "PRIMARY" and is
                    // re-added. If no worksite has that ID, the indexer throws
                    // KeyNotFoundException. Employees keep "HQ" as their LocationID, which is why
                    // GetEmployeeCount also matches es.PrimaryLocation when asked for "PRIMARY".
                    LocationInformation primaryLocation = eeoState.MultiLocations[eeoState.PrimaryLocation];
                    eeoState.MultiLocations.Remove(primaryLocation.LocationID);

                    primaryLocation.LocationID = "PRIMARY";

                    eeoState.MultiLocations.Add(primaryLocation.LocationID, primaryLocation);
                }

                return eeoState;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Writes report settings into the es argument and the unit number into the
        /// mainCompanyLocation field. EEOMainUnitNumber and EEOUnitNumber both set the same unit
        /// number, so whichever comes later in the document wins. bool.Parse accepts "True" or
        /// "False" in any case and throws FormatException for anything else.
        /// </summary>
        private void FillEEOInformation(EEOState es, XmlNode CompanyEEONode)
        {
            foreach (XmlNode eeoNode in CompanyEEONode)
            {
                switch (eeoNode.Name)
                {
                    case "EEOMainUnitNumber":
                        mainCompanyLocation.UnitNumber = eeoNode.Attributes["Value"].Value;
                        break;
                    case "EEOUnitNumber":
                        mainCompanyLocation.UnitNumber = eeoNode.Attributes["Value"].Value;
                        break;
                    case "EEOEndDate":
                        // MathUtils.TryDate writes the parsed date through ref straight into the
                        // es field.
                        MathUtils.TryDate(eeoNode.Attributes["Value"].Value, ref es.EEOEnd);
                        break;
                    case "EEOStartDate":
                        MathUtils.TryDate(eeoNode.Attributes["Value"].Value, ref es.EEOStart);
                        break;
                    case "EEOSingleFilerIndicator":
                        // The indicator is inverted: a single-filer value of "True" makes
                        // MultiSiteEmployer false.
                        es.MultiSiteEmployer = !bool.Parse(eeoNode.Attributes["Value"].Value);
                        break;
                    case "EEOPrimaryLocationID":
                        // Upper-cased to match worksite keys and employee LocationIDs, which are
                        // also upper-cased, so "hq" and "HQ" compare equal.
                        es.PrimaryLocation = eeoNode.Attributes["Value"].Value.ToUpper();
                        break;
                    case "EEO11AIndicator":
                        es.q11a = bool.Parse(eeoNode.Attributes["Value"].Value);
                        break;
                    case "EEO11BIndicator":
                        es.q11b = bool.Parse(eeoNode.Attributes["Value"].Value);
                        break;
                    case "EEO11CIndicator":
                        es.q11c = bool.Parse(eeoNode.Attributes["Value"].Value);
                        break;
                    case "EEOCompanyNumber":
                        es.CompanyNumber = eeoNode.Attributes["Value"].Value;
                        break;
                    case "NAICS":
                        es.NAICS = eeoNode.Attributes["Value"].Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Each child of Employees becomes one employee, marked Include = true, and every child
        /// must carry an EmployeeID attribute. Fields an employee lacks keep the values
        /// TypicaEmployee gives them.
        /// </summary>
        private List<TypicaEmployee> GetEmployeeInformation(XmlNode EmployeesNode)
        {
            List<TypicaEmployee> employees = new List<TypicaEmployee>();
            TypicaEmployee tempemp;
            DateTime tempdt;
            foreach (XmlNode employeeNode in EmployeesNode.ChildNodes)
            {
                tempemp = new TypicaEmployee();
                tempemp.EmployeeID = employeeNode.Attributes["EmployeeID"].Value;
                tempemp.Include = true;
                // tempdt is a scratch date reused across the date fields. It starts each employee
                // at DateTime.MinValue.
                tempdt = DateTime.MinValue;

                foreach (XmlNode childNode in employeeNode.ChildNodes)
                {
                    switch (childNode.Name)
                    {
                        case "eAddress1":
                            tempemp.Address1 = childNode.Attributes["Value"].Value;
                            break;
                        case "eAddress2":
                            tempemp.Address2 = childNode.Attributes["Value"].Value;
                            break;
                        case "BirthDate":
                            MathUtils.TryDate(childNode.Attributes["Value"].Value, ref tempdt);
                            tempemp.BirthDate = tempdt;
                            break;
                        case "eCity":
                            tempemp.City = childNode.Attributes["Value"].Value;
                            break;
                        case "Ethnicity":
                            // Enum.Parse is case-sensitive here and throws ArgumentException for a
                            // value that names no EthnicOrigin member. The same applies to
                            // JobClass below.
                            tempemp.Ethnicity = (EthnicOrigin)Enum.Parse(typeof(EthnicOrigin), childNode.Attributes["Value"].Value);
                            break;
                        case "FirstName":
                            tempemp.FirstName = childNode.Attributes["Value"].Value;
                            break;
                        case "Gender":
                            // Any value starting with an upper-case "M" gives Male. Everything
                            // else gives Female, including "male", "F" and the empty string.
                            tempemp.Gender = childNode.Attributes["Value"].Value.StartsWith("M") ? Gender.Male : Gender.Female;
                            break;
                        case "HireDate":
                            MathUtils.TryDate(childNode.Attributes["Value"].Value, ref tempdt);
                            tempemp.HireDate = tempdt;
                            break;
                        case "eHomePhone":
                            tempemp.HomePhone = childNode.Attributes["Value"].Value;
                            break;
                        case "JobClass":
                            tempemp.JobClass = (JobClassification)Enum.Parse(typeof(JobClassification), childNode.Attributes["Value"].Value);
                            break;
                        case "LastName":
                            tempemp.LastName = childNode.Attributes["Value"].Value;
                            break;
                        case "LocationID":
                            // Upper-cased so it compares equal to the upper-cased PrimaryLocation
                            // and worksite keys in CreateEEOFile and GetEmployeeCount.
                            tempemp.LocationID = childNode.Attributes["Value"].Value.ToUpper();
                            break;
                        case "MaritalStatus":
                            // A value starting with "S" gives Single. Any other value, including
                            // an empty one, gives Married.
                            tempemp.MaritalStatus = childNode.Attributes["Value"].Value.StartsWith("S") ? MaritalStatus.Single : MaritalStatus.Married;
                            break;
                        case "MiddleName":
                            tempemp.MiddleName = childNode.Attributes["Value"].Value;
                            break;
                        case "RehireDate":
                            // Reset first, so a RehireDate that TryDate does not overwrite starts
                            // from MinValue rather than the previous date.
                            tempdt = DateTime.MinValue;
                            MathUtils.TryDate(childNode.Attributes["Value"].Value, ref tempdt);
                            tempemp.RehireDate = tempdt;
                            break;
                        case "SSN":
                            tempemp.SSN = childNode.Attributes["Value"].Value;
                            break;
                        case "eState":
                            tempemp.State = childNode.Attributes["Value"].Value;
                            break;
                        case "TerminationDate":
                            // A TerminationDate left at MinValue falls below the 1920 cutoff in
                            // CreateEEOFile, so the employee counts as not terminated.
                            tempdt = DateTime.MinValue;
                            MathUtils.TryDate(childNode.Attributes["Value"].Value, ref tempdt);
                            tempemp.TerminationDate = tempdt;
                            break;
                        case "eWorkPhone":
                            tempemp.WorkPhone = childNode.Attributes["Value"].Value;
                            break;
                        case "eZip":
                            tempemp.Zip = childNode.Attributes["Value"].Value;
                            break;
                        case "eZipExtension":
                            tempemp.ZipExtension = childNode.Attributes["Value"].Value;
                            break;
                    }
                }
                employees.Add(tempemp);
            }

            return employees;
        }

        /// <summary>
        /// Builds one worksite. The WorksiteID attribute is upper-cased and becomes both its
        /// LocationID and its dictionary key, and child elements are matched by name while unknown
        /// ones are ignored.
        /// </summary>
        private Syvetix.EEO.LocationInformation GetLocationInformation(XmlNode WorksitesNode)
        {
            LocationInformation loc = new LocationInformation(WorksitesNode.Attributes["WorksiteID"].Value.ToUpper());

            foreach (XmlNode worksiteChildNode in WorksitesNode)
            {
                switch (worksiteChildNode.Name)
                {
                    case "wAddress":
                        loc.Address1 = worksiteChildNode.Attributes["Value"].Value;
                        break;
                    case "wAddress2":
                        loc.Address2 = worksiteChildNode.Attributes["Value"].Value;
                        break;
                    case "wCity":
                        loc.City = worksiteChildNode.Attributes["Value"].Value;
                        break;
                    case "wCounty":
                        loc.County = worksiteChildNode.Attributes["Value"].Value;
                        break;
                    case "wCompanyName":
                        loc.EstablishmentName = worksiteChildNode.Attributes["Value"].Value;
                        break;
                    case "EEOFirstTimeIndicator":
                        loc.FirstTime = bool.Parse(worksiteChildNode.Attributes["Value"].Value);
                        break;
                    case "wPhone":
                        loc.Phone = worksiteChildNode.Attributes["Value"].Value;
                        break;
                    case "wState":
                        loc.State = worksiteChildNode.Attributes["Value"].Value;
                        break;
                    case "EEOUnitNumber":
                        loc.UnitNumber = worksiteChildNode.Attributes["Value"].Value;
                        break;
                    case "wZip":
                        loc.Zip = worksiteChildNode.Attributes["Value"].Value;
                        break;
                }
            }

            return loc;
        }

        /// <summary>
        /// Runs in four phases: filters employees to the report period, logs validation errors
        /// without stopping, writes the records, then writes company-wide counts to totals.xml next
        /// to the report.
        /// </summary>
        private void CreateEEOFile(String fname, EEOState es)
        {
            // Removals are collected first because removing from a List while a foreach runs over
            // it throws InvalidOperationException.
            List<TypicaEmployee> employeestoremove = new List<TypicaEmployee>();
            TypicaEmployee tleTemp;

            foreach (TypicaEmployee tle in es.CompanyInformation.IncludedEmployees)
            {
                tleTemp = tle;
                // An employee is dropped if hired after EEOEnd or terminated before EEOStart. The
                // 1920 cutoff treats a MinValue termination date as never terminated, so those
                // employees are kept.
                if (tleTemp.HireDate > es.EEOEnd)
                    employeestoremove.Add(tleTemp);

                // An employee matching both tests is listed twice. The second Remove finds nothing
                // and returns false without throwing.
                if ((tleTemp.TerminationDate > new DateTime(1920, 1, 1)) && (tleTemp.TerminationDate < es.EEOStart))
                    employeestoremove.Add(tleTemp);
            }

            foreach (TypicaEmployee tle in employeestoremove)
            {
                tleTemp = tle;
                es.CompanyInformation.IncludedEmployees.Remove(tleTemp);
            }

            // These checks only log and count errors. The report is still written with the flagged
            // employees counted.
            foreach (TypicaEmployee tle in es.CompanyInformation.IncludedEmployees)
            {
                tleTemp = tle;
                if (tleTemp.Ethnicity == EthnicOrigin.Other)
                {
                    fiToBuild.ErrorCount++;
                    using (StreamWriter sw = new StreamWriter(fiToBuild.OutputDirectory + "\\log.tmp", true))
                    {
                        sw.WriteLine("~Employee[ID:" + tleTemp.EmployeeID + ",]");
                        sw.WriteLine("Error~~" + tleTemp.FirstAndLastName + " has an Ethnic Origin of 'N/A' specified within Dynamics.  For this report, all included employees must have valid Ethnicities.  Please update the Ethnic Origin field found in the Additional Information of the employee card and re-run this report.");
                        sw.WriteLine("You could find this information in your file.");
                    }
                }

                // Flags a multi-site employee whose LocationID is null or neither the primary ID
                // nor a worksite key. The explicit PrimaryLocation test is needed because the
                // primary worksite was re-keyed to "PRIMARY". The null test also keeps ContainsKey
                // from throwing ArgumentNullException.
                if (es.MultiSiteEmployer && (tleTemp.LocationID != es.PrimaryLocation && (tleTemp.LocationID == null || !es.MultiLocations.ContainsKey(tleTemp.LocationID))))
                {
                    fiToBuild.ErrorCount++;
                    using (StreamWriter sw = new StreamWriter(fiToBuild.OutputDirectory + "\\log.tmp", true))
                    {
                        sw.WriteLine("~Employee[ID:" + tleTemp.EmployeeID + ",]");
                        sw.WriteLine("Error~~" + tleTemp.FirstAndLastName + " does not have a valid location specified within Dynamics.  For this report, all included employees must have valid locations.  Please update the employee card and re-run this report.");
                        sw.WriteLine("You could find this information in your file.");
                    }
                }
            }

            // Creates or overwrites the report file. AutoFlush pushes each write to disk, so a
            // UserFriendlyException thrown in WriteRecord leaves the part already written in the
            // file.
            using (StreamWriter strWriter = new StreamWriter(fname))
            {
                strWriter.AutoFlush = true;

                if (!es.MultiSiteEmployer)
                {
                    // A single-site filer gets exactly one record, with status code 1 and counts
                    // taken company-wide.
                    WriteRecord(strWriter, 1, es.MultiLocations["PRIMARY"]);
                }
                else
                {
                    // Multi-site output starts with a status-2 record for the primary location,
                    // written under the company name and counted company-wide. The establishment
                    // name is then restored for the location records that follow.
                    LocationInformation lol = es.MultiLocations["PRIMARY"];
                    string tempestname = lol.EstablishmentName;
                    lol.EstablishmentName = es.CompanyInformation.CompanyName;
                    WriteRecord(strWriter, 2, lol);
                    lol.EstablishmentName = tempestname;
                    // Copies the locations into a list so they can be sorted without changing the
                    // dictionary.
                    List<LocationInformation> locs = new List<LocationInformation>(es.MultiLocations.Values);
                    foreach (LocationInformation li in locs)
                    {
                        LocationInformation lii = li;
                        // Status codes: the primary location gets 3, a first-time worksite gets 9,
                        // and any other worksite gets 4 at 50 or more employees, else 8. For
                        // example, 50 employees gives 4 and 49 gives 8.
                        if (lii.LocationID == "PRIMARY")
                        {
                            lii.StatusCode = 3;
                        }
                        else if (lii.FirstTime)
                        {
                            lii.StatusCode = 9;
                        }
                        else
                        {
                            // The job, ethnicity and gender arguments have no effect because their
                            // ignore flags are true. It counts every included employee whose
                            // LocationID equals this worksite's ID.
                            int secondpass = GetEmployeeCount(es.CompanyInformation, JobClassification.ClericalOffice, EthnicOrigin.White, Gender.Male, lii.LocationID, true, true, true, false);
                            if (secondpass >= 50)
                            {
                                lii.StatusCode = 4;
                            }
                            else
                            {
                                lii.StatusCode = 8;
                            }

                         }
                     }
                     // The record order comes from LocationInformation's own comparison, used by
                     // List.Sort.
                     locs.Sort();
                     foreach (LocationInformation li in locs)
                     {
                         LocationInformation lii = li;

                        // Each location record is preceded by a line break, so records are
                        // newline-separated with no trailing newline. The single-site file
                        // contains no line break at all.
                        strWriter.WriteLine();
                        WriteRecord(strWriter, lii.StatusCode, lii);
                    }
                }

                // totals.xml is created or overwritten beside the report. The loops rely on the
                // enum members between the named bounds being consecutive, so reordering the enums
                // changes the elements written.
                using (FileStream fs = new FileStream(Path.GetDirectoryName(fname) + "\\totals.xml", FileMode.Create))
                {
                    XmlTextWriter xWriter = new XmlTextWriter(fs, UnicodeEncoding.ASCII);
                    xWriter.WriteStartElement("Totals");

                    for (JobClassification jc = JobClassification.ExecutiveOrSeniorManagers; jc <= JobClassification.UnskilledLaborers; jc++)
                    {
                        xWriter.WriteStartElement("Job");
                        xWriter.WriteElementString("JobTitle", jc.ToString());

                        for (Gender g = Gender.Male; g <= Gender.Female; g++)
                        {
                            for (EthnicOrigin ec = EthnicOrigin.White; ec <= EthnicOrigin.TwoOrMoreRaces; ec++)
                            {
                                // Location is ignored, so each value is a company-wide count for
                                // one job, gender and ethnicity. The element name joins them, for
                                // example "White" + "Male" + "s" gives "WhiteMales".
                                int val = GetEmployeeCount(es.CompanyInformation, jc, ec, g, null, false, false, false, true);
                                xWriter.WriteElementString(ec.ToString() + g.ToString() + "s", val.ToString());
                            }
                        }


                        xWriter.WriteEndElement();
                    }

                    fs.Flush();
                    // XmlTextWriter.Close ends the still-open Totals element and closes the
                    // underlying stream.
                    xWriter.Close();
                }
            }
        }

        /// <summary>
        /// Appends one fixed-width record with no line terminator. Each field is padded or cut to
        /// its width by SizeString, so the columns stay aligned even when data is missing or too
        /// long.
        /// </summary>
        private void WriteRecord(StreamWriter sw, int StatusCode, LocationInformation li)
        {
            sw.Write(es.CompanyNumber); // company number
            // Application.DoEvents lets the Windows Forms message loop process pending events
            // between records.
            Application.DoEvents();
            // Written unpadded. Every code passed in this file (1, 2, 3, 4, 8, 9) is one digit
            // wide.
            sw.Write(StatusCode); //Status code
            sw.Write(SizeString(li.UnitNumber, 7, "Unit Number", true)); //Unit Number
            // Normalises the name: dots and commas are removed, the text is upper-cased, and a
            // leading "THE " moves to the end. For example, "The Example Works, Inc." becomes "THE
            // EXAMPLE WORKS INC", then "EXAMPLE WORKS INC THE".
            String location = li.EstablishmentName.Replace(".", "").Replace(",", "").ToUpper().Trim();
            if (location.StartsWith("THE "))
            {
                location += " THE";
                location = location.Substring(4).Trim();
            }
            sw.Write(SizeString(location, 35, "Establishment Name for '" + li.EstablishmentName + "'")); //Name of Establishment
            sw.Write(SizeString(li.Address1, 34, "Establishment Address for '" + li.EstablishmentName + "'")); //Address of Establishment
            sw.Write(SizeString(li.Address2, 25, "Establishment Address 2 for '" + li.EstablishmentName + "'", true));
            sw.Write(SizeString(li.City, 20, "Establishment City for '" + li.EstablishmentName + "'")); //City
            sw.Write(SizeString(li.State, 2, "Establishment State for '" + li.EstablishmentName + "'")); //State
            sw.Write(SizeString(li.Zip, 5, "Establishment Zip for '" + li.EstablishmentName + "'")); //Zip
            // Each yes/no field is written as "1" for true and "2" for false.
            sw.Write(li.FirstTime ? "1" : "2"); //First Time Report
            sw.Write(es.q11a ? "1" : "2"); //Question 11A
            sw.Write(es.q11b ? "1" : "2"); //Question 11B
            sw.Write(es.q11c ? "1" : "2"); //Question 11C
            sw.Write(string.Empty.PadRight(9, ' ')); //Blank
            sw.Write(SizeString(li.County, 18, "County for Establishment '" + li.EstablishmentName + "'")); //Name of County
            // Both dates are eight characters long, month then day then four-digit year.
            sw.Write(es.EEOStart.ToString("MMddyyyy")); //Report Start Date
            sw.Write(es.EEOEnd.ToString("MMddyyyy")); //Report End Date
            sw.Write(SizeString(es.NAICS, 6, "Company NAICS Code")); //NAICS Code
            sw.Write(SizeString(es.CompanyInformation.ContactTitle, 35, "Contact Title for " + es.CompanyInformation.CompanyName, true)); //Person Filling out EEO-1 Title
            // A null contact stops the record here with a UserFriendlyException, which Build
            // catches. An empty name is not thrown but logged by SizeString as a missing required
            // field.
            if (es.CompanyInformation.Contact == null)
            {
                throw new UserFriendlyException("The Contact Name must be filled in for " + es.CompanyInformation.CompanyName);
            }
            sw.Write(SizeString(es.CompanyInformation.Contact.Replace(",", "").Replace(".", ""), 35, "Contact Name")); //Contact Name
            // Strips dashes and dots, so "555-123-4567" becomes "5551234567". Spaces and
            // parentheses stay, and a longer result is cut to 10 characters.
            string phone = li.Phone;
            if (phone != null)
                phone = li.Phone.Replace("-", "").Replace(".", "");
            sw.Write(SizeString(phone, 10, "Company Phone for " + li.EstablishmentName + " (" + li.LocationID + ")")); //Contact Phone
            sw.Write(SizeString(es.CompanyInformation.Email, 40, "Company Email", true)); //Contact Email Address 

            // Records with status 1 and 2 count employees company-wide. Every other status counts
            // only employees at li's location.
            bool ignorelocation = (StatusCode == 2 || StatusCode == 1);
            //Construction Information
            for (JobClassification jc = JobClassification.ExecutiveOrSeniorManagers; jc <= JobClassification.UnskilledLaborers; jc++)
            {
                // For each job class, writes 14 six-wide counts (Hispanic male and female, the
                // male races, then the female races), then a seven-wide total. In the total the
                // White and Male arguments have no effect because their ignore flags are true.
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Hispanic, Gender.Male, li.LocationID, false, false, false, ignorelocation), 6, "Hispanic Male " + jc.ToString())); //Hispanic or Latino male
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Hispanic, Gender.Female, li.LocationID, false, false, false, ignorelocation), 6, "Hispanic Female " +  jc.ToString())); //Hispanic or Latino female
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.White, Gender.Male, li.LocationID, false, false, false, ignorelocation), 6, "White Male " +  jc.ToString())); //White Male
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Black, Gender.Male, li.LocationID, false, false, false, ignorelocation), 6, "Black Male " +  jc.ToString())); //Black Male
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.NativeHawaiian, Gender.Male, li.LocationID, false, false, false, ignorelocation), 6, "Hawaiian Male " + jc.ToString())); //Native Hawaiian or Other Pacific Islander Male
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Asian, Gender.Male, li.LocationID, false, false, false, ignorelocation), 6, "Asian Male " + jc.ToString())); //Asian Male
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.AmericanIndian, Gender.Male, li.LocationID, false, false, false, ignorelocation), 6, "Indian Male " +  jc.ToString())); //American Indian and Alaska Native Male
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.TwoOrMoreRaces, Gender.Male, li.LocationID, false, false, false, ignorelocation), 6, "Two or More Male " +  jc.ToString())); // Two or More races male
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.White, Gender.Female, li.LocationID, false, false, false, ignorelocation), 6, "White Female " +  jc.ToString())); // White Females
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Black, Gender.Female, li.LocationID, false, false, false, ignorelocation), 6, "Black Female " +  jc.ToString())); // Black Females
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.NativeHawaiian, Gender.Female, li.LocationID, false, false, false, ignorelocation), 6, "Hawaiian Female " +  jc.ToString())); // Native Hawaiian or Other Pacific Islander Females
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Asian, Gender.Female, li.LocationID, false, false, false, ignorelocation), 6, "Asian Female " +  jc.ToString())); // Asian Females
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.AmericanIndian, Gender.Female, li.LocationID, false, false, false, ignorelocation), 6, "American Indian Female" +  jc.ToString())); // American Indian and Alaska Native Females
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.TwoOrMoreRaces, Gender.Female, li.LocationID, false, false, false, ignorelocation), 6, "Two or More Female " +  jc.ToString())); // Two or More races Females
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.White, Gender.Male, li.LocationID, false, true, true, ignorelocation), 7, "Total Male and Female " +  jc.ToString())); // Total
            }

            //Unskilled Laborers
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Hispanic, Gender.Male, li.LocationID, true, false, false, ignorelocation), 6, "Hispanic Male ")); // Hispanic or Latino male
            // This block passes ignorejob = true, so the UnskilledLaborers argument has no effect.
            // Each count covers all job classes at the location, making these columns totals
            // across jobs.
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Hispanic, Gender.Female, li.LocationID, true, false, false, ignorelocation), 6, "Hispanic Female ")); // Hispanic or Latino female
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.White, Gender.Male, li.LocationID, true, false, false, ignorelocation), 6, "White Male ")); // White Male
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Black, Gender.Male, li.LocationID, true, false, false, ignorelocation), 6, "Black Male ")); // Black Male
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.NativeHawaiian, Gender.Male, li.LocationID, true, false, false, ignorelocation), 6, "Hawaiian Male ")); // Native Hawaiian or Other Pacific Islander Male
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Asian, Gender.Male, li.LocationID, true, false, false, ignorelocation), 6, "Asian Male ")); // Asian Male
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.AmericanIndian, Gender.Male, li.LocationID, true, false, false, ignorelocation), 6, "Indian Male ")); // American Indian and Alaska Native Male
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.TwoOrMoreRaces, Gender.Male, li.LocationID, true, false, false, ignorelocation), 6, "Two or More Male ")); // Two or More races male
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.White, Gender.Female, li.LocationID, true, false, false, ignorelocation), 6, "White Female ")); // White Females
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Black, Gender.Female, li.LocationID, true, false, false, ignorelocation), 6, "Black Female ")); // Black Females
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.NativeHawaiian, Gender.Female, li.LocationID, true, false, false, ignorelocation), 6, "Hawaiian Female ")); // Native Hawaiian or Other Pacific Islander Females
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Asian, Gender.Female, li.LocationID, true, false, false, ignorelocation), 6, "Asian Female ")); // Asian Females
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.AmericanIndian, Gender.Female, li.LocationID, true, false, false, ignorelocation), 6, "American Indian Female")); // American Indian and Alaska Native Females
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.TwoOrMoreRaces, Gender.Female, li.LocationID, true, false, false, ignorelocation), 6, "Two or More Female ")); // Two or More races Females
            // All ignore flags except location are true, so this counts every included employee at
            // the location, or company-wide when ignorelocation is set.
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.White, Gender.Male, li.LocationID, true, true, true, ignorelocation), 7, "Total Male and Female ")); // Total
        }

        /// <summary>
        /// A linear scan over the included employees. Each criterion passes when it matches or its
        /// ignore flag is set. A request for "PRIMARY" also matches employees whose LocationID
        /// equals es.PrimaryLocation, because the primary worksite was re-keyed while employees
        /// kept their original ID: with PrimaryLocation "HQ", an employee at "HQ" counts for
        /// "PRIMARY".
        /// </summary>
        private int GetEmployeeCount(TypicaCompany tc, JobClassification jc, EthnicOrigin ec, Gender gender, String locationID, bool ignorejob, bool ignoregender, bool ignoreethnicity, bool ignorelocation)
        {
            int count = 0;
            foreach (TypicaEmployee emp in tc.IncludedEmployees)
            {
                if (emp.JobClass == jc || ignorejob)
                {
                    if (emp.Ethnicity == ec || ignoreethnicity)
                    {
                        if (emp.Gender == gender || ignoregender)
                        {
                            if ((emp.LocationID == locationID) || ((emp.LocationID == es.PrimaryLocation) && (locationID == "PRIMARY")) || ignorelocation)
                                count++;
                        }
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Integers are zero-padded on the left, so 42 at width 6 becomes "000042". An integer's
        /// text is never empty, so this path never logs a missing value.
        /// </summary>
        private string SizeString(int i, int length, string fieldname)
        {
            return SizeString(i.ToString(), length, fieldname, false, '0');
        }
        /// <summary>
        /// Treats the field as required and pads it with spaces.
        /// </summary>
        private string SizeString(string s, int length, string fieldname)
        {
            return SizeString(s, length, fieldname, false);
        }

        /// <summary>
        /// Adds space padding. With optional = true, a null or empty value becomes all spaces
        /// instead of an error.
        /// </summary>
        private string SizeString(string s, int length, string fieldname, bool optional)
        {
            return SizeString(s, length, fieldname, optional, ' ');
        }

        /// <summary>
        /// Always returns exactly length characters. A missing required value is counted, logged
        /// and replaced by length '!' characters, so width 5 gives "!!!!!". Longer text keeps its
        /// leftmost characters. A '0' pad left-pads with zeros, and any other pad character
        /// right-pads with spaces.
        /// </summary>
        private string SizeString(string s, int length, string fieldname, bool optional, char padchar)
        {
            if (!optional && (s == null || s.Length == 0)) //needs a value, nothing found
            {
                fiToBuild.ErrorCount++;
                using (StreamWriter sw = new StreamWriter(fiToBuild.OutputDirectory + "\\log.tmp", true))
                {
                    sw.WriteLine("~General[Name:" + FileUtils.GetFileSafeName(fiToBuild.ActualCompanyName) + ",]");
                    sw.WriteLine("Error~~You must provide a valid value for " + fieldname + " in order to create this report.");
                    sw.WriteLine("You could find this information in your file.");
                }

                return new string('!', length);
            }

            if (s == null)
                s = string.Empty;

            // Over-long text is truncated without logging, so a 40-character city at width 20
            // keeps only its first 20 characters.
            if (s.Length > length)
                return s.Substring(0, length); //this might be a little riskier than someone might like, but I can't think of a better way
            //without throwing an exception


            if (padchar == '0')
            {
                return s.PadLeft(length, '0');
            }
            else
            {
                return s.PadRight(length, ' ');
            }
        }


        /// <summary>
        /// Re-reads totals.xml and writes tot.tmp: one line per job and category, then the overall
        /// employee total, then each category summed across all jobs. It uses the Job/JobTitle
        /// layout that CreateEEOFile writes.
        /// </summary>
        private void ConvertTotals(string outputDirectory)
        {
            XmlDocument xDoc = new XmlDocument();

            xDoc.Load(outputDirectory + "\\totals.xml");

            // XmlTextWriter wrote no XML declaration, so Totals is the document's first child. If
            // it is not, the method returns without creating tot.tmp.
            if (xDoc.FirstChild == null || xDoc.FirstChild.Name != "Totals")
            {
                return;
            }

            using (StreamWriter sw = new StreamWriter(outputDirectory + "\\tot.tmp"))
            {
                sw.WriteLine("<Totals>");
                int totalEmployeeCount = 0;
                // Sums each category across all job classes. The order of the summary lines
                // written later follows the dictionary's enumeration.
                Dictionary<string, int> formTotals = new Dictionary<string, int>();
                foreach (XmlNode jobNode in xDoc.FirstChild.ChildNodes)
                {
                    string jobTitle = null;
                    foreach (XmlNode totalNode in jobNode.ChildNodes)
                    {
                        if (totalNode.Name == "JobTitle")
                        {
                            // CreateEEOFile writes JobTitle as each Job's first child, so
                            // ChildNodes[0] is this same node and jobTitle is set before any count
                            // line of that job.
                            jobTitle = Conversions.EnumStringToString(jobNode.ChildNodes[0].InnerText);
                        }
                        else //Total node
                        {
                            string totalName = Conversions.EnumStringToString(totalNode.Name) + " Count";
                            int totalValue = Int32.Parse(totalNode.InnerText);
                            if (!formTotals.ContainsKey(totalName))
                            {
                                formTotals.Add(totalName, 0);
                            }

                            formTotals[totalName] += totalValue;
                            totalEmployeeCount += totalValue;
                            // Each count is added to its category sum and to the overall total,
                            // then written under a name built from the job title and category.
                            sw.WriteLine("<Total Name=\"(" + jobTitle + ") " + totalName + "\" Value =\"" + totalValue + "\"/>");
                        }
                    }

                }

                // This total is the sum of every count in totals.xml, which covers each job,
                // gender and ethnicity in the ranges CreateEEOFile looped over.
                sw.WriteLine("<Total Name=\"Total Employees\" Value=\"" + totalEmployeeCount + "\"/>");


                foreach (string key in formTotals.Keys)
                {
                    sw.WriteLine("<Total Name=\"" + key + "\" Value=\"" + formTotals[key] + "\"/>");
                }

                sw.WriteLine("</Totals>");
            }
        }
    }
}
