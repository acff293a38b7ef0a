/*
 * Turns a payroll tax return into a 94x e-file and checks its data. Both build paths first call
 * getSecureSpec, which downloads a transform from a web service into a temp file. Each then runs
 * that transform over the input with an XslMerge extension object and deletes the temp file
 * afterwards. The GSF path stitches the files listed in output.xml into output.txt and writes a
 * tot.tmp totals report; the XML path strips a namespace from its result and hands the text to
 * Editor94x. Checker walks each Form element of a GSF document and records ErrorMsg entries in the
 * shared static Messages list through storeMessages and the TestMoneyNode, CheckQuarterFlags and
 * CheckScheduleBMon helpers, then writes them sorted to a log and returns the error count.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using SyveTix;
using Syvetix.GSUtils;
using Syvetix.Forms;
using MultiOutput;

namespace Syvetix.FileBuilder
{
    /// <summary>
    /// Selects the 940 or the 941 form. Every method here tests only for equality with Nine40, so
    /// any other value, Nine41 included, takes the 941 path; the numeric values themselves are
    /// never used as numbers.
    /// </summary>
    public enum Type94x
    {
        Nine40 = 0x00,
        Nine41 = 0x02
    }

    /// <summary>
    /// All members are static and the public constructor sets nothing, so an instance carries no
    /// state and the class is used through its static methods.
    /// </summary>
    public class Builder94x
    {
        /// <summary>
        /// IDs sent as the form argument to GetSecureSpec when building from GSF. getSecureSpec
        /// reads them on each call, so a value assigned to these public fields before a build is
        /// the one sent.
        /// </summary>
        public static int Form941 = 404;
        public static int Form940 = 430;
        /// <summary>
        /// IDs sent to GetSecureFormSpec instead, used when getSecureSpec is called with fromXML
        /// true, which only BuildFromXML does.
        /// </summary>
        public static int Form940toGSF = 112;
        public static int Form941toGSF = 71;
        /// <summary>
        /// Shared by every checker helper. Checker replaces it with a new list at the start of each
        /// run, storeMessages creates it if it is still null, and writeMessages sorts it in place
        /// before writing.
        /// </summary>
        static private ArrayList Messages;

        /// <summary>
        /// Attribute on each Form element whose text becomes the company name in every message of
        /// that company. A Form without this attribute gives a null attribute, and reading its
        /// InnerText throws out of Checker.
        /// </summary>
        private static string CompNameAttrb = "FormID";

        public Builder94x()
        {
        }

        /// <summary>
        /// Fetches the transform bytes from the web service and writes them to a new temp file,
        /// returning that file's path. The caller owns the file and deletes it after the transform
        /// has run, as both Build methods do. A service failure and a disk failure are each logged
        /// and rethrown as a plain Exception with a user-facing message and the caught exception as
        /// InnerException, so callers can tell the two apart only by message text.
        /// </summary>
        private static string getSecureSpec(Type94x type, bool fromXML)
        {
            // spec stays null only if the service call throws, and that catch rethrows, so the
            // write below runs only after a call has returned.
            byte[] spec = null;
            try
            {
                // the MagNET proxy with its Url from the settings (the base proxy keeps the maker's address)
                Syvetix.Forms.com.syvetix.www.MagNETService ws = new global::intdll.com.syvetix.www.MagNETService();

                // fromXML picks both the service method and the ID pair: Nine40 sends Form940 or
                // Form940toGSF, any other type the matching 941 field.
                if (!fromXML)
                    spec = ws.GetSecureSpec((type == Type94x.Nine40 ? Form940 : Form941), "SPEC_ACCESS_KEY");
                else
                    spec = ws.GetSecureFormSpec((type == Type94x.Nine40 ? Form940toGSF : Form941toGSF), "SPEC_ACCESS_KEY");

            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Error retrieving 94X spec.");
                throw new Exception("Unable to download the required resources to create a 94x E-File return.  Please try again.  If the problem persists, please contact Syvetix technical support.", ex);
            }

            string tempSpec = null;
            try
            {
                // GetTempFileName already creates an empty file under a unique name;
                // FileMode.Create then truncates it and writes the downloaded bytes, so no other
                // code can claim the same name between the two calls.
                tempSpec = Path.GetTempFileName();
                using (FileStream xsltOut = new FileStream(tempSpec, FileMode.Create))
                {
                    xsltOut.Write(spec, 0, spec.Length);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Error writing out 94X spec to disk.");
                throw new Exception("An error occurred creating the required resources to create a 94x E-File return.  Please check with the IT director that the user currently logged in has write permissions.", ex);
            }

            return tempSpec;
        }

        /// <summary>
        /// Writes output next to the input by passing a null output folder to the four-argument
        /// overload, which turns null into the input's own folder.
        /// </summary>
        public static string BuildFromGSF(string filename, Type94x type, bool sendTest)
        {
            return Builder94x.BuildFromGSF(filename, null, type, sendTest);
        }

        /// <summary>
        /// Derives the output path as the input's folder plus output.gsf, so an earlier output.gsf
        /// in that folder is overwritten. Example: an input of C:\work\a.xml gives
        /// C:\work\output.gsf.
        /// </summary>
        public static string BuildFromXML(string filename, Type94x type, bool sendTest)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("The input XML file does not exist.");
            }

            string outputfile = Path.GetDirectoryName(filename);
            // The trim and the trailing-backslash test make the concatenation below produce
            // exactly one separator whether or not the folder string already ends with one.
            if (!outputfile.Trim().EndsWith("\\"))
            {
                outputfile = outputfile.Trim() + "\\";
            }
            outputfile += "output.gsf";

            return Builder94x.BuildFromXML(filename, outputfile, type, sendTest);
        }

        /// <summary>
        /// Produces output.xml, output.txt and tot.tmp in the output folder and returns the path of
        /// output.txt. The steps depend on their order: the transform writes output.xml, the
        /// concatenation reads the parts that output.xml lists, and writeTotals reads the same list
        /// again afterwards, so output.xml must stay in place until the method returns.
        /// </summary>
        public static string BuildFromGSF(string filename, string output, Type94x type, bool sendTest)
        {
            // A null or absent input fails here, before any download, so no temp spec file is
            // created in that case.
            if (filename == null || !File.Exists(filename))
            {
                throw new FileNotFoundException("The input GSF file does not exist.");
            }

            // A null output means the input's own folder. A given folder that does not exist is
            // created, intermediate folders included, because Directory.CreateDirectory builds the
            // whole path.
            if (output == null)
            {
                output = Path.GetDirectoryName(filename);
            }
            if (!output.Trim().EndsWith("\\"))
            {
                output = output.Trim() + "\\";
            }
            if (!Directory.Exists(output))
            {
                Directory.CreateDirectory(output);
            }


            XsltArgumentList xslArgs;
            XPathDocument gsfDoc;
            MultiXmlTextWriter formWriter;
            // The download happens outside the try block below, so its own wrapped exception
            // reaches the caller as thrown instead of being wrapped again in the conversion
            // message.
            string xsltGSF = getSecureSpec(type, false);
            try
            {
                // temp output file for Output.xml
                xslArgs = new XsltArgumentList();
                // XslMerge is bound to the urn:objs namespace URI, so the stylesheet reaches its
                // methods as extension functions only through a prefix declared with that exact
                // URI.
                xslArgs.AddExtensionObject("urn:objs", new XslMerge());

                gsfDoc = new XPathDocument(filename);
                // The transform's result goes to output.xml in ASCII; this file is the list of
                // parts that the loop below and writeTotals both scan for file elements.
                formWriter = new MultiXmlTextWriter(output
                    + "output.xml", Encoding.ASCII);
                // Indentation changes only the layout of output.xml, which is read element by
                // element below, so it does not affect which parts are found.
                formWriter.Formatting = Formatting.Indented;

                XslTransform xslt = new XslTransform();
                xslt.Load(xsltGSF);
                // XmlUrlResolver lets the stylesheet resolve external references, such as
                // documents loaded with document(), while it runs.
                xslt.Transform(gsfDoc, xslArgs, formWriter, new XmlUrlResolver());
                // Closing here flushes output.xml before the XmlTextReader below opens it; without
                // the close the reader could meet a partly written file.
                formWriter.Close();
            }
            catch (Exception e)
            {
                Logger.WriteToLog(e, "Error creating 94X return file.");
                throw new Exception("FormsLite was unable to convert your Federal 94x return into the correct format.  Please contact Syvetix technical support.", e);
            }

            // Now, read the output.xml for files to concat together
            string tsetIndicator = "T";
            // Test mode and the test ETIN are the defaults, and sendTest false switches both to
            // production. Both are substituted only after every part is concatenated, so
            // placeholders in any part file are filled.
            string etin = "TEST_ETIN";
            if (sendTest == false)
            {
                tsetIndicator = "P";
                etin = "PRODUCTION_ETIN";

            }
            // txtOut gathers every part in document order and later becomes output.txt.
            StringBuilder txtOut = new StringBuilder();

            // Scans output.xml as a stream. Every element whose local name is file in any letter
            // case, at any depth, contributes in document order; one without a Location attribute
            // is skipped.
            XmlTextReader txr = new XmlTextReader(output + "output.xml");
            while (txr.Read())
            {
                if (txr.NodeType == XmlNodeType.Element)
                {
                    if (txr.LocalName.ToLower() == "file")
                    {
                        string fileLoc = txr.GetAttribute("Location");
                        if (fileLoc != null)
                        {
                            string content = null;
                            // Found the element, let's read the file.
                            using (StreamReader fReader = new StreamReader(fileLoc))
                            {
                                content = fReader.ReadToEnd();
                                // The test covers the whole Location string, so only a bare
                                // envelope94x.xml, in any case and with surrounding spaces
                                // ignored, has its SOAP and efile namespace declarations removed;
                                // a location with a folder in front keeps them.
                                if (fileLoc.Trim().ToLower() == "envelope94x.xml")
                                {
                                    content = content.Replace(" xmlns:SOAP=\"http://schemas.xmlsoap.org/soap/envelope/\"", string.Empty);
                                    content = content.Replace(" xmlns:efile=\"http://www.irs.gov/efile\"", string.Empty);
                                }
                                // XML parts get three CRLFs after them as separators, while any
                                // other part is appended with none. The replacement is textual, so
                                // every utf-8 in an XML part, not only the one in its declaration,
                                // becomes UTF-8.
                                if (fileLoc.Trim().ToLower().EndsWith(".xml"))
                                {
                                    content = content.Replace("utf-8", "UTF-8");
                                    txtOut.Append(content);
                                    txtOut.Append("\r\n\r\n\r\n");
                                }
                                else
                                {
                                    txtOut.Append(content);
                                }
                            }

                        }
                    }
                }
            }
            // StringBuilder.Replace changes every occurrence across the whole concatenated text,
            // so each placeholder may appear in any number of parts.
            txtOut.Replace("INSERT_ETIN", etin);
            txtOut.Replace("INSERT_PROCESS_TYPE", tsetIndicator);
            txr.Close();




            // A boundary followed by two dashes is the MIME form of the final delimiter of a
            // multipart body, so it is appended after every part and only the blank lines follow
            // it.
            txtOut.Append("--MIME94xBoundary--");
            txtOut.Append("\r\n\r\n");

            // ASCII encoding writes any non-ASCII character from the parts as a question mark, and
            // append false replaces an earlier output.txt.
            using (StreamWriter sWriter = new StreamWriter(output + "output.txt", false, Encoding.ASCII))
            {
                sWriter.Write(txtOut.ToString());
            }

            try
            {
                // Removing the temp spec is best effort; a failure is swallowed so the build still
                // returns its result.
                File.Delete(xsltGSF);
            }
            catch { }

            // Runs after output.txt has been written; it re-reads output.xml and writes tot.tmp
            // into the same folder.
            writeTotals(output + "output.xml", type);


            return output + "output.txt";
        }

        /// <summary>
        /// Transforms an XML return into the file at outputfile, removes one default namespace
        /// declaration from the result, and passes the text to Editor94x, returning outputfile.
        /// Unlike BuildFromGSF this method creates no folders, so the folder of outputfile must
        /// already exist.
        /// </summary>
        public static string BuildFromXML(string filename, string outputfile, Type94x type, bool sendTest)
        {
            if (filename == null || !File.Exists(filename))
            {
                throw new FileNotFoundException("The input XML file does not exist.");
            }
            XsltArgumentList xslArgs;
            XPathDocument gsfDoc;
            XslTransform xslt;
            XmlTextWriter writer;
            // fromXML true makes getSecureSpec call GetSecureFormSpec with the toGSF IDs instead
            // of the IDs used for GSF input.
            string xsltGSF = getSecureSpec(type, true);

            try
            {
                // temp output file for Output.xml
                xslArgs = new XsltArgumentList();
                xslArgs.AddExtensionObject("urn:objs", new XslMerge());

                // XPathDocument loads the whole input read-only so the transform can navigate it.
                gsfDoc = new XPathDocument(filename);
                // Unlike the GSF path this writer is not indented; it writes ASCII, and the text
                // is read back below.
                writer = new XmlTextWriter(outputfile, Encoding.ASCII);

                xslt = new XslTransform();
                xslt.Load(xsltGSF);
                xslt.Transform(gsfDoc, xslArgs, writer, new XmlUrlResolver());
                writer.Close();
            }
            catch (Exception e)
            {
                Logger.WriteToLog(e, "Error creating 94X return file.");
                throw new Exception("FormsLite was unable to convert your Federal 94x return into the correct format.  Please contact Syvetix technical support.", e);
            }

            string data = null;
            // The whole result is read back as text because the namespace declaration has already
            // been written by the transform and can only be removed from the text.
            using (StreamReader sr = new StreamReader(outputfile))
            {
                data = sr.ReadToEnd();
            }

            // After we've written the form out, we need to replace this line, since the FormEditor (94x) code needs it, but
            // after we've written it out, it won't validate against the schema.
            if (data != null)
                data = data.Replace(" xmlns=\"http://www.syvetix.com/2002/XSL/Spec\"", string.Empty);
            // This rewrite uses StreamWriter's default UTF-8 encoding rather than the writer's
            // ASCII; the bytes given to the editor below are encoded separately as ASCII from the
            // same string.
            using (StreamWriter sw = new StreamWriter(outputfile, false))
            {
                sw.Write(data);
            }

            try
            {
                // As in BuildFromGSF, a failure to delete the temp spec is ignored.
                File.Delete(xsltGSF);
            }
            catch { }

            // Editor94x gets the form number as the text 940 or 941, the input path, the rewritten
            // output path and true; ProcessAndSave then receives the stripped text as ASCII bytes,
            // the same content just written to outputfile.
            Syvetix.Forms.Editor94x editor = new Syvetix.Forms.Editor94x((type == Type94x.Nine40 ? "940" : "941"), filename, outputfile, true);
            editor.ProcessAndSave(Encoding.ASCII.GetBytes(data));

            return outputfile;
        }

        /// <summary>
        /// Builds a summary report from the return parts listed in output.xml. Each file element
        /// whose Location ends in .xml is opened, its elements are matched by upper-cased name
        /// against a fixed set, and matched values are summed under a readable label. The labels go
        /// to tot.tmp in key order; a missing or null filename returns without writing anything.
        /// </summary>
        static private void writeTotals(string filename, Type94x type)
        {
            if (filename == null || !File.Exists(filename))
            {
                return;
            }

            // With string keys, SortedList orders by the default comparer, which fixes the order
            // of the Total elements in tot.tmp; addTotals stores only decimal values in it.
            SortedList addUp = new SortedList();
            // Counts TOTALWAGES elements across all parts; the count is written as Total
            // Employers.
            int empCount = 0;


            XmlTextReader full = new XmlTextReader(filename);
            // Scans output.xml in the same way BuildFromGSF does, but only parts whose Location
            // ends in .xml in any case are read; other parts add nothing.
            while (full.Read())
            {
                if (full.NodeType == XmlNodeType.Element)
                {
                    if (full.LocalName.ToLower() == "file")
                    {
                        string fName = full.GetAttribute("Location");
                        if (fName != null && fName.ToUpper().Trim().EndsWith(".XML"))
                        {
                            // For 940 returns four labels are seeded with zero before each part is
                            // read, so they appear in the report even when no part has those
                            // elements; adding zero again for every part leaves the sums
                            // unchanged.
                            if (type == Type94x.Nine40)
                            {
                                addTotals(addUp, "Total Cobra Payments", "0.00");
                                addTotals(addUp, "Total #Employees Receiving Cobra Assistance", "0");
                                addTotals(addUp, "Total HIRE Exemption for Quarter", "0");
                                addTotals(addUp, "Total HIRE Exemption for Q1 2010", "0.00");
                            }
                            // The part is opened at its Location as given, relative to the current
                            // directory, just as BuildFromGSF reads it.
                            XmlTextReader emp = new XmlTextReader(fName);
                            while (emp.Read())
                            {
                                if (emp.NodeType == XmlNodeType.Element)
                                {
                                    // Names are compared upper-cased and trimmed, so element case
                                    // in the parts does not matter; Name includes any namespace
                                    // prefix, so a prefixed element would not match a case.
                                    string name = emp.Name.ToUpper().Trim();
                                    // The break leaves only this inner loop: emp is still closed
                                    // below and the scan of output.xml moves on to the next file
                                    // element.
                                    if (name == "IRS941SCHEDULER") break; // more detailed data that this report does not need
                                    switch (name)
                                    {
                                        case "WAGESOVERLIMIT":
                                            // ReadString returns the element's text and advances
                                            // the reader; an empty element gives an empty string,
                                            // which addTotals cannot parse, so that label's sum
                                            // stays as it was.
                                            addTotals(addUp, "Wages Over Limit", emp.ReadString());
                                            break;
                                        case "TOTALWAGES":
                                            // Each TOTALWAGES element counts as one employer: a
                                            // part without it is not counted, and a part with two
                                            // is counted twice.
                                            empCount++;
                                            addTotals(addUp, "Total Wages and Tips", emp.ReadString());
                                            break;
                                        case "TOTALINCOMETAXWITHHELD":
                                            addTotals(addUp, "Total Income Tax Withheld", emp.ReadString());
                                            break;
                                        case "TAXABLESOCIALSECURITYWAGES":
                                            addTotals(addUp, "Total Taxable Social Security Wages", emp.ReadString());
                                            break;
                                        case "TOTALDEPOSITSOVERPAYMENTFORQTR":
                                            addTotals(addUp, "Total Deposits During Quarter", emp.ReadString());
                                            break;
                                        case "TAXABLESOCIALSECURITYTIPS":
                                            addTotals(addUp, "Total Taxable Social Security Tips", emp.ReadString());
                                            break;
                                        case "TAXABLEMEDICAREWAGESTIPS":
                                            addTotals(addUp, "Total Taxable Medicare Tips", emp.ReadString());
                                            break;
                                        case "ADVANCEEARNEDINCOMECREDITPYMTS":
                                            addTotals(addUp, "Total Advanced EIC Payments", emp.ReadString());
                                            break;
                                        case "TOTALTAX":
                                            addTotals(addUp, "Total Tax", emp.ReadString());
                                            break;
                                        case "TOTALSOCIALSECURITYMEDTAXES":
                                            addTotals(addUp, "Total Social Security and Medicare Taxes", emp.ReadString());
                                            break;
                                        case "NETTAXES":
                                            addTotals(addUp, "Net Taxes", emp.ReadString());
                                            break;
                                        case "BALANCEDUE":
                                            addTotals(addUp, "Balance Due", emp.ReadString());
                                            break;
                                        // MONTH1LIABILITY and TOTALMONTH1LIABILITY feed one label,
                                        // so a part that carries both adds both values into the
                                        // same sum; months 2 and 3 follow the same pattern.
                                        case "MONTH1LIABILITY":
                                            addTotals(addUp, "Total Month 1 Liability", emp.ReadString());
                                            break;
                                        case "TOTALMONTH1LIABILITY":
                                            addTotals(addUp, "Total Month 1 Liability", emp.ReadString());
                                            break;
                                        case "MONTH2LIABILITY":
                                            addTotals(addUp, "Total Month 2 Liability", emp.ReadString());
                                            break;
                                        case "TOTALMONTH2LIABILITY":
                                            addTotals(addUp, "Total Month 2 Liability", emp.ReadString());
                                            break;
                                        case "MONTH3LIABILITY":
                                            addTotals(addUp, "Total Month 3 Liability", emp.ReadString());
                                            break;
                                        case "TOTALMONTH3LIABILITY":
                                            addTotals(addUp, "Total Month 3 Liability", emp.ReadString());
                                            break;
                                        // The COBRA and exemption cases add to the same labels
                                        // that the 940 branch seeds with zero, so for a 940 return
                                        // these labels show zero unless a part supplies values.
                                        case "COBRAPREMIUMPAYMENTS":
                                            addTotals(addUp, "Total Cobra Payments", emp.ReadString());
                                            break;
                                        case "NUMBEROFRECIPIENTS":
                                            addTotals(addUp, "Total #Employees Receiving Cobra Assistance", emp.ReadString());
                                            break;
                                        case "EMPLOYERSSEXEMPTION":
                                            addTotals(addUp, "Total HIRE Exemption for Quarter", emp.ReadString());
                                            break;
                                        case "EMPLOYERSSEXEMPTIONMARCH19":
                                            addTotals(addUp, "Total HIRE Exemption for Q1 2010", emp.ReadString());
                                            break;
                                        default:
                                            break;

                                    }
                                }
                            }
                            emp.Close();
                        }
                    }
                }
            }
            // The count passes through addTotals, so it is stored as a decimal like every other
            // sum. Example: three parts with TOTALWAGES give a value of 3.
            addTotals(addUp, "Total Employers", empCount.ToString());
            full.Close();

            // tot.tmp is written beside output.xml and replaced on each build, with one Total
            // element per label holding Name and Value attributes inside a Totals root.
            XmlTextWriter totalsFile = new XmlTextWriter(Path.GetDirectoryName(filename) + "\\tot.tmp", Encoding.ASCII);
            totalsFile.WriteStartElement("Totals");
            foreach (string key in addUp.Keys)
            {
                totalsFile.WriteStartElement("Total");
                totalsFile.WriteAttributeString("Name", key);
                // Total Employers is written as a plain number. Every other label uses the c
                // format, which follows the current culture's currency symbol and separators: a
                // sum of 3000.5 under en-US culture is written as $3,000.50.
                if (key == "Total Employers")
                    totalsFile.WriteAttributeString("Value", addUp[key].ToString());
                else
                    totalsFile.WriteAttributeString("Value", ((decimal)addUp[key]).ToString("c"));
                totalsFile.WriteEndElement();
            }
            totalsFile.WriteEndElement();
            totalsFile.Close();
        }
        /// <summary>
        /// Adds the parsed sval to the decimal stored under name, starting from zero when the key
        /// is new. A null argument does nothing. A value that decimal.Parse rejects, the empty
        /// string included, is ignored, but the key is still stored, so the label appears in the
        /// report. Example: stored 10.25 with sval 4.75 gives 15.00; sval n/a leaves 10.25.
        /// </summary>
        static private void addTotals(IDictionary totals, string name, string sval)
        {
            if (totals == null || name == null || sval == null) return;
            decimal val = 0;
            if (totals.Contains(name))
                val = (decimal)totals[name];

            // decimal.Parse uses the current culture, so the decimal separator in sval must be
            // that culture's separator.
            try { val += decimal.Parse(sval); }
            catch { }

            totals[name] = val;
        }

        /// <summary>
        /// One checker finding, holding text for its kind, company, page, line, field and message.
        /// The comparison order groups findings by kind, so writeMessages emits every error before
        /// any warning, and within a kind orders them by company, then by page and line number.
        /// </summary>
        private class ErrorMsg : System.IComparable
        {
            private string type, company, page, line, field, message;
            public ErrorMsg(string type, string comp, string pg, string ln, string fd, string msg)
            {
                this.type = type; company = comp; page = pg; line = ln; field = fd; message = msg;
            }

            public override string ToString()
            {
                // Page and Field are read through their properties and the rest through fields;
                // both routes return the same stored strings.
                return string.Format("Type:{0} Comp:{1} page:{2} line:{3} field:{4} msg:{5}", new object[] { type, company, this.Page, line, this.Field, message });
            }

            public string Type { get { return type; } }
            public string Company { get { return company; } }
            public string Page { get { return page; } }
            /// <summary>
            /// Page as a number for sorting; text that int.Parse rejects, the empty string
            /// included, gives -1, which sorts before every real page.
            /// </summary>
            public int iPage { get { try { return int.Parse(page); } catch { return -1; } } }
            public string Line { get { return line; } }
            /// <summary>
            /// Keeps only the digit characters of Line and parses them, so line labels sort by
            /// number rather than as text. Examples: 12a gives 12, 5a-1 gives 51, M3D15 gives 315,
            /// and a label with no digits, such as the empty string, gives -1.
            /// </summary>
            public int iLine
            {
                get
                {
                    StringBuilder temp = new StringBuilder(this.Line);
                    for (int i = 0; i < temp.Length; i++)
                    {
                        if (!char.IsDigit(temp[i]))
                        {
                            temp.Remove(i, 1);
                            // Stepping i back after Remove keeps the character that has just
                            // shifted into position i from being skipped.
                            i--;
                        }
                    }
                    try { return int.Parse(temp.ToString()); }
                    catch { return -1; }
                }
            }
            public string Field { get { return field; } }
            public string Message { get { return message; } }
            #region IComparable Members

            public int CompareTo(object obj)
            {
                ErrorMsg e2 = obj as ErrorMsg;
                // Only another ErrorMsg can be compared; anything else throws here, and
                // storeMessages adds only ErrorMsg instances.
                if (e2 == null) throw new Exception("Cannot compare object of type ErrorMsg to object of type " + obj.ToString());

                int val = string.Compare(this.Type, e2.Type) * 17;
                if (val != 0) return val;
                val += (string.Compare(this.Company, e2.Company) * 13);
                if (val != 0) return val;
                val += ((this.iPage - e2.iPage) * 11);
                if (val != 0) return val;
                val += ((this.iLine - e2.iLine) * 7);
                if (val != 0) return val;
                val += (string.Compare(this.Line, e2.Line) * 5);
                if (val != 0) return val;
                val += (string.Compare(this.Field, e2.Field) * 3);
                if (val != 0) return val;
                val += string.Compare(this.Message, e2.Message);
                if (val != 0) return val;

                return 0;

            }

            #endregion
        }

        /// <summary>
        /// Every check reports through here. Creating the list on first use lets the helper methods
        /// store messages even when Checker has not reset the list.
        /// </summary>
        private static void storeMessages(ErrorMsg newMsg)
        {
            if (Messages == null)
                Messages = new ArrayList();

            Messages.Add(newMsg);
        }
        /// <summary>
        /// Sorts the shared list in place with ErrorMsg.CompareTo and writes each message in the
        /// tilde format. A kind containing error in any case goes to writeError, anything else to
        /// writeWarning; a null or empty list writes nothing.
        /// </summary>
        private static void writeMessages(StreamWriter stream)
        {
            if (Messages == null || Messages.Count == 0) return;

            Messages.Sort();

            foreach (ErrorMsg msg in Messages)
            {
                if (msg.Type.ToLower().IndexOf("error") != -1)
                {
                    writeError(stream, msg);
                }
                else
                {
                    writeWarning(stream, msg);
                }
            }
        }

        /// <summary>
        /// Validates each Form element of the GSF file at gsf for the form named by type94x, the
        /// text 940 or 941, and returns the number of errors found. Warnings are stored but never
        /// added to the count. A load failure of gsf is not caught, and any other type94x throws
        /// after the document has been loaded.
        /// </summary>
        public static int Checker(string type94x, string gsf, string logfile)
        {
            int retVal = 0;
            // Replacing the list discards messages from an earlier run before any check stores new
            // ones.
            Builder94x.Messages = new ArrayList();
            // isTrue on this XslMerge decides from a box's text whether a checkbox counts as
            // checked, in every indicator test below.
            XslMerge merge = new XslMerge();

            XmlDocument gsfDoc = new XmlDocument();
            // The whole GSF is loaded so each company's boxes can be found by relative XPath
            // queries.
            gsfDoc.Load(gsf);

            XmlNamespaceManager gsfnsmgr = new XmlNamespaceManager(gsfDoc.NameTable);
            gsfnsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");

            XmlNodeList companies;
            switch (type94x)
            {
                case "940":
                    // Each Form element is one company return; every query below starts with .//
                    // so it searches only inside the current Form.
                    companies = gsfDoc.SelectNodes("//Form", gsfnsmgr);
                    for (int cmpCtr = 0; cmpCtr < companies.Count; cmpCtr++)
                    {
                        XmlNode company = companies.Item(cmpCtr);
                        string cName = company.Attributes[CompNameAttrb].InnerText;

                        GSUtils.Logger.WriteToLog("Checking State Code / Multi-State Indicator");
                        bool empty = false;
                        bool validState = true;
                        string stateCode = string.Empty;
                        // The state code is spread over two boxes, TaxState1 and TaxState2. Only
                        // the first character of each box is used, and a missing or blank box sets
                        // empty. Example: boxes N and Y build NY, while NY in the first box with a
                        // blank second builds N and is rejected.
                        for (int ctr = 1; ctr <= 2; ctr++)
                        {
                            string xQuery = ".//FormBox[@BoxID='TaxState" + ctr.ToString() + "']";
                            XmlNode codeNode = company.SelectSingleNode(xQuery, gsfnsmgr);
                            if (codeNode != null && codeNode.InnerText.Length > 0)
                            {
                                if (!char.IsLetter(codeNode.InnerText[0]))
                                    validState = false;
                                stateCode += codeNode.InnerText[0];
                            }
                            else
                            {
                                empty = true;
                            }
                        }

                        XmlNode multiIndicator = company.SelectSingleNode(@".//FormBox[@BoxID='MultipleTaxStateIndicator']");
                        // A checked multi-state indicator requires the state boxes to be blank and
                        // skips the other state tests. Otherwise the code must be two letters
                        // found in the IsValidStateCode list, matched in exact case.
                        if (multiIndicator != null && multiIndicator.InnerText != null && merge.isTrue(multiIndicator.InnerText))
                        {
                            if (stateCode.Trim().Length > 0)
                            {
                                storeMessages(new ErrorMsg("error", cName, "1", "1a", "TaxingStateCode", "Taxing State Code present and MultiState Employer Indicator Checked, Taxing State Code should be blank."));
                                retVal++;
                            }
                        }
                        else if (stateCode.Length != 2 || empty || !validState)
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "1a", "TaxingStateCode", "Taxing State Code is missing or has invalid digits."));
                            retVal++;
                        }
                        else if (!Builder94x.IsValidStateCode(stateCode))
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "1a", "TaxingStateCode", "Taxing State Code is not invalid."));
                            retVal++;
                        }

                        Syvetix.GSUtils.Logger.WriteToLog("Checking Money Nodes");
                        // TestMoneyNode returns 0 or 1 per box. The last two arguments are
                        // allowNegs and allowBlank: every 940 box here rejects negatives, and only
                        // Total Employee Wages and Total Deposits must be filled in.
                        retVal += TestMoneyNode(company, cName, "1", "3", "TotalEmployeeWages", "Total Employee Wages", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "4", "FUTAExemptWages", "FUTA Exempt Wages", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "5", "FUTAExcessWages", "FUTA Excess Wages", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "6", "TotalFUTAExemptWages", "Total FUTA Exempt Wages", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "7", "FUTATaxableWages", "FUTA Taxable Wages", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "8", "FUTATaxBeforeAdjustment", "FUTA Tax Before Adj", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "9", "MaximumCreditAmount", "Maximum Credit Amount", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "10", "FUTAAdjustmentAmt", "FUTA Adjustment Amount", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "12", "FUTATaxAfterAdjustments", "FUTA Tax After Adj", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "13", "TotalDeposits", "Total Deposits", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "14", "BalanceDue", "Balance Due", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "15", "OverpaymentAmount", "Overpayment Amount", false, true);

                        // The page 2 quarter boxes and the annual total may be blank but not
                        // negative; the tie-out below then treats a blank as zero.
                        retVal += TestMoneyNode(company, cName, "2", "16a", "Quarter1Liability", "1st Quarter Liability", false, true);
                        retVal += TestMoneyNode(company, cName, "2", "16b", "Quarter2Liability", "2nd Quarter Liability", false, true);
                        retVal += TestMoneyNode(company, cName, "2", "16c", "Quarter3Liability", "3rd Quarter Liability", false, true);
                        retVal += TestMoneyNode(company, cName, "2", "16d", "Quarter4Liability", "4th Quarter Liability", false, true);
                        retVal += TestMoneyNode(company, cName, "2", "17", "TotalAnnualLiability", "Total Annual Liability", false, true);

                        GSUtils.Logger.WriteToLog("Checking Liability Amounts for Tie out");
                        // These lookups use no namespace manager. A missing box is null, and
                        // reading its InnerText throws inside the matching try below, so it counts
                        // as zero just like a blank or unparseable box.
                        XmlNode q1 = company.SelectSingleNode(".//FormBox[@BoxID='Quarter1Liability']");
                        XmlNode q2 = company.SelectSingleNode(".//FormBox[@BoxID='Quarter2Liability']");
                        XmlNode q3 = company.SelectSingleNode(".//FormBox[@BoxID='Quarter3Liability']");
                        XmlNode q4 = company.SelectSingleNode(".//FormBox[@BoxID='Quarter4Liability']");
                        XmlNode total = company.SelectSingleNode(".//FormBox[@BoxID='TotalAnnualLiability']");
                        XmlNode tax = company.SelectSingleNode(".//FormBox[@BoxID='FUTATaxAfterAdjustments']");

                        // dq1 collects the sum of all four quarters, not just the first. Example:
                        // quarters 100, 200, 0 and 50 give 350, which must equal
                        // TotalAnnualLiability, and that total must in turn equal
                        // FUTATaxAfterAdjustments.
                        decimal dq1 = new decimal(0);
                        decimal dTotal = new decimal(0);
                        decimal dTax = new decimal(0);

                        try
                        {
                            if (q1.InnerText.Length > 0)
                            {
                                dq1 += decimal.Parse(q1.InnerText);
                            }
                        }
                        catch { }
                        try
                        {
                            if (q2.InnerText.Length > 0)
                            {
                                dq1 += decimal.Parse(q2.InnerText);
                            }
                        }
                        catch { }
                        try
                        {
                            if (q3.InnerText.Length > 0)
                            {
                                dq1 += decimal.Parse(q3.InnerText);
                            }
                        }
                        catch { }
                        try
                        {
                            if (q4.InnerText.Length > 0)
                            {
                                dq1 += decimal.Parse(q4.InnerText);
                            }
                        }
                        catch { }
                        try
                        {
                            if (total.InnerText.Length > 0)
                            {
                                dTotal = decimal.Parse(total.InnerText);
                            }
                        }
                        catch { }
                        try
                        {
                            if (tax.InnerText.Length > 0)
                            {
                                dTax = decimal.Parse(tax.InnerText);
                            }
                        }
                        catch { }
                        // The two comparisons are independent, so a wrong annual total can produce
                        // both errors for one company.
                        if (dq1 != dTotal)
                        {
                            storeMessages(new ErrorMsg("error", cName, "2", "17", "TotalAnnualLiability", "Total Annual Liability does not match the sum of all Quarterly Liabilities"));
                            retVal++;
                        }
                        if (dTotal != dTax)
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "12", "FUTATaxAfterAdjustments", "FUTA Tax After Adjustments does not match Total Annual Liability from page 2"));
                            retVal++;
                        }

                        Syvetix.GSUtils.Logger.WriteToLog("Checking for Deposit Amount equals zero");
                        // Only a value that parses to exactly zero is reported. A blank or
                        // unparseable box throws in Parse and is skipped here, leaving it to the
                        // required-box test that TestMoneyNode made above.
                        XmlNode tDeposits = company.SelectSingleNode(".//FormBox[@BoxID='TotalDeposits']", gsfnsmgr);
                        if (tDeposits != null)
                        {
                            try
                            {
                                decimal val = decimal.Parse(tDeposits.InnerText);
                                if (val == new decimal(0))
                                {
                                    storeMessages(new ErrorMsg("error", cName, "1", "13", "TotalDeposits", "Total Deposits is zero."));
                                    retVal++;
                                }
                            }
                            catch { }
                        }

                        Syvetix.GSUtils.Logger.WriteToLog("Checking for OverPayment amount and Refund/Credit Indicators");
                        XmlNode oamt = company.SelectSingleNode(".//FormBox[@BoxID='OverpaymentAmount']", gsfnsmgr);
                        XmlNode refund = company.SelectSingleNode(".//FormBox[@BoxID='Refund']", gsfnsmgr);
                        XmlNode credit = company.SelectSingleNode(".//FormBox[@BoxID='CreditElect']", gsfnsmgr);
                        // A positive overpayment needs exactly one of Refund and CreditElect
                        // checked, while a zero or negative one allows neither. A blank
                        // overpayment skips the test, and a value Parse rejects is skipped through
                        // the catch. Example: 25.00 with both boxes checked gives the CreditElect
                        // error.
                        if (oamt != null)
                        {
                            decimal val = new decimal(0);
                            try
                            {
                                if (oamt.InnerText.Length > 0)
                                {
                                    val = decimal.Parse(oamt.InnerText);
                                    int indicatorCount = 0;
                                    if (refund != null && merge.isTrue(refund.InnerText))
                                        indicatorCount++;
                                    if (credit != null && merge.isTrue(credit.InnerText))
                                        indicatorCount++;

                                    if (val > new decimal(0))
                                    {
                                        if (indicatorCount < 1)
                                        {
                                            storeMessages(new ErrorMsg("error", cName, "1", "13", "Refund", "There is a positive overpayment for this return, but you did not check a box indicating your desire for a refund or a tax credit."));
                                            retVal++;
                                        }
                                        else if (indicatorCount > 1)
                                        {
                                            storeMessages(new ErrorMsg("error", cName, "1", "13", "CreditElect", "There is a positive overpayment for this return, but you selected both refund and tax credit, you may only select one of these options."));
                                            retVal++;
                                        }
                                    }
                                    else if (indicatorCount > 0)
                                    {
                                        storeMessages(new ErrorMsg("error", cName, "1", "13", "Refund", "You selected a refund or tax credit, but there was no overpayment amount for this return."));
                                        retVal++;
                                    }
                                }
                            }
                            catch { }
                        }

                        Syvetix.GSUtils.Logger.WriteToLog("Checking for Malformed/Blank EINs");
                        string ein = string.Empty;
                        bool defs = false;
                        bool defsd = true;
                        // The EIN is spread over nine boxes, EIN1 to EIN9. Each must be present
                        // and non-blank and start with a digit, and only that first character is
                        // kept, so a box holding 12 still passes, contributing 1.
                        for (int ctr = 1; ctr <= 9; ctr++)
                        {
                            string query = ".//FormBox[@BoxID='EIN" + ctr.ToString() + "']";
                            XmlNode einNode = company.SelectSingleNode(query, gsfnsmgr);
                            if (einNode != null && einNode.InnerText.Length > 0)
                            {
                                if (!char.IsDigit(einNode.InnerText[0]))
                                    defsd = false;
                                ein += einNode.InnerText[0];
                            }
                            else
                            {
                                defs = true;
                            }
                        }

                        // defs marks a missing or blank box, and defsd stays true only while every
                        // kept character is a digit; any failure produces a single EIN error for
                        // the company.
                        if (ein.Length != 9 || defs || !defsd)
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "", "EIN1", "EIN has missing or invalid digits"));
                            retVal++;
                        }

                        Syvetix.GSUtils.Logger.WriteToLog("Checking for Box 4a-e Check boxes for data.");
                        // Exempt wages above zero require at least one of FUTAExemptIndicator1 to
                        // FUTAExemptIndicator5 to be checked. Wages that fail to parse count as
                        // zero, and zero or negative wages need no indicator.
                        XmlNode futaExemptWages = company.SelectSingleNode(".//FormBox[@BoxID='FUTAExemptWages']");
                        if (futaExemptWages != null)
                        {
                            decimal wageCheck;
                            try
                            {
                                wageCheck = decimal.Parse(futaExemptWages.InnerText);
                            }
                            catch
                            {
                                wageCheck = 0;
                            }
                            if (wageCheck > 0)
                            {
                                bool exemptIndicatorChecked = false;
                                for (int ctr = 1; ctr <= 5; ctr++)
                                {
                                    string xpath = ".//FormBox[@BoxID='FUTAExemptIndicator" + ctr + "']";
                                    XmlNode tmp = company.SelectSingleNode(xpath, gsfnsmgr);
                                    if (tmp != null)
                                    {
                                        if (merge.isTrue(tmp.InnerText))
                                        {
                                            exemptIndicatorChecked = true;
                                        }
                                    }
                                }
                                if (!exemptIndicatorChecked)
                                {
                                    storeMessages(new ErrorMsg("error", cName, "1", "4", "FUTAExemptWages", "You Have specified non-zero FUTA Exempt Wages but have not marked why they are exempt."));
                                    retVal++;
                                }
                            }
                        }
                    }
                    break;

                case "941":
                    // The 941 branch applies its own rule set to each Form element, with the same
                    // company-name lookup as the 940 branch.
                    companies = gsfDoc.SelectNodes("//Form", gsfnsmgr);
                    for (int cmpCtr = 0; cmpCtr < companies.Count; cmpCtr++)
                    {
                        XmlNode company = companies.Item(cmpCtr);
                        string cName = company.Attributes[CompNameAttrb].InnerText;

                        //Company Info Checks

                        if (!Builder94x.IsValidStateCode(company.SelectSingleNode(".//FormBox[@BoxID='cState']").InnerText))
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "0", "cState", "Company State Code is not a valid state code.  State codes must be 2 digits in all CAPS."));
                            retVal++;
                        }


                        bool empty = false;
                        bool validState = true;

                        string stateCode = string.Empty;
                        // Same two-box assembly as the 940 state code, over DepositStateCode1 and
                        // DepositStateCode2. There is no multi-state exception here, so a blank
                        // deposit state is always an error.
                        for (int ctr = 1; ctr <= 2; ctr++)
                        {
                            string xQuery = ".//FormBox[@BoxID='DepositStateCode" + ctr.ToString() + "']";
                            XmlNode codeNode = company.SelectSingleNode(xQuery, gsfnsmgr);
                            if (codeNode != null && codeNode.InnerText.Length > 0)
                            {
                                if (!char.IsLetter(codeNode.InnerText[0]))
                                    validState = false;
                                stateCode += codeNode.InnerText[0];
                            }
                            else
                            {
                                empty = true;
                            }
                        }

                        if (stateCode.Length != 2 || empty || !validState)
                        {
                            storeMessages(new ErrorMsg("error", cName, "2", "14", "DepositStatecode2", "Deposit State Code has missing or invalid digits."));
                            retVal++;
                        }
                        else if (!Builder94x.IsValidStateCode(stateCode))
                        {
                            storeMessages(new ErrorMsg("error", cName, "2", "14", "DepositStateCode", "Deposit State Code is invalid."));
                            retVal++;
                        }

                        // Zip rules, tested in order with only the first failure reported: the zip
                        // is non-empty, has at most one dash and only at index 5, has length 5 or
                        // 9 without a dash or 10 with one, and otherwise holds only digits.
                        // Example: 12345-6789 passes, 1234-56789 fails on the dash position, and
                        // 12345-678 fails on length and reports 8, its length without the dash.
                        string cZip = company.SelectSingleNode(".//FormBox[@BoxID='cZip']").InnerText;
                        int alphaCount = 0;
                        List<int> Dashes = new List<int>();
                        // One pass records each dash's index in Dashes and counts every other
                        // non-digit in alphaCount, which supplies the data for all the zip rules
                        // below.
                        for (int ctr = 0; ctr < cZip.Length; ctr++)
                        {
                            char val = cZip.ToCharArray()[ctr];
                            if (val.CompareTo('-') == 0)
                                Dashes.Add(ctr);
                            else if (!char.IsDigit(val))
                                alphaCount++;
                        }
                        if (cZip == string.Empty)
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "0", "cZip", "Company Zip Code is missing."));
                            retVal++;
                        }
                        else if (Dashes.Count > 1 || (Dashes.Count == 1 && Dashes[0] != 5))
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "0", "cZip", "Company Zip Code Extension is malformed.  Only one Dash in Position 6 is valid."));
                            retVal++;
                        }
                        else if ((((Dashes.Count == 0) && (cZip.Length != 5 && cZip.Length != 9)) || ((Dashes.Count == 1) && (cZip.Length != 10))))
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "0", "cZip", "Company Zip Code has invalid Length(" + (cZip.Length + ((Dashes.Count == 1) ? -1 : 0)) + ")."));
                            retVal++;
                        }
                        else if (alphaCount > 0)
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "0", "cZip", "Company Zip Code has invalid characters.  Only Digits or Dash are Valid."));
                            retVal++;
                        }

                        string ein = string.Empty;
                        bool defs = false;
                        bool defsd = true;
                        // Unlike the 940 test, each EIN box must hold exactly one character, so a
                        // box with two characters counts as missing. The assembled ein is kept for
                        // the Schedule B comparison further down.
                        for (int ctr = 1; ctr <= 9; ctr++)
                        {
                            string query = ".//FormBox[@BoxID='EIN" + ctr.ToString() + "']";
                            XmlNode einNode = company.SelectSingleNode(query, gsfnsmgr);
                            if (einNode != null && einNode.InnerText.Length == 1)
                            {
                                if (!char.IsDigit(einNode.InnerText[0]))
                                    defsd = false;
                                ein += einNode.InnerText[0];
                            }
                            else
                            {
                                defs = true;
                            }
                        }

                        if (ein.Length != 9 || defs || !defsd)
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "", "EIN1", "EIN has missing or invalid digits"));
                            retVal++;
                        }

                        //Page 1 checks
                        XmlNode twNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalWages']", gsfnsmgr);
                        decimal wageVal = new decimal(0);
                        // wageVal is read here so the deposit test below can tell a quarter with
                        // wages from one without; a blank or unparseable value counts as zero.
                        if (twNode != null)
                        {
                            try
                            {
                                wageVal = decimal.Parse(twNode.InnerText);
                            }
                            catch { }
                        }
                        // Only the adjustment boxes for fractions of cents, sick pay, and tips
                        // with group-term life insurance may be negative. Social Security tips and
                        // their tax, the last two adjustments, Balance Due and Overpayment may be
                        // blank; every other box listed here is required.
                        retVal += TestMoneyNode(company, cName, "1", "2", "TotalWages", "Total Wages", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "3", "TotalIncomeTaxWithheld", "Income Tax Withheld", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "5a-1", "TaxableSocialSecurityWages", "Social Security Wages", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "5a-2", "TaxOnSocialSecurityWages", "Social Security Wages Tax", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "5b-1", "TaxableSocialSecurityTips", "Social Security Tips", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "5b-2", "TaxOnSocialSecurityTips", "Social Security Tips Tax", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "5c-1", "TaxableMedicareWagesTips", "Medicare Wages and Tips", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "5c-2", "TaxOnMedicareWagesTips", "Medicare Tax", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "5d", "TotalSocialSecurityMedTaxes", "Total Social Security/Medicare Taxes", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "6e", "TotalTaxesBeforeAdjustmentsAmt", "Total Tax Before Adjustments", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "7a", "FractionsOfCentsAdjustment", "Fraction of Cents Adjustment", true, false);
                        retVal += TestMoneyNode(company, cName, "1", "7b", "SickPayAdjustment", "Sick Pay Adjustments", true, true);
                        retVal += TestMoneyNode(company, cName, "1", "7c", "TipsGroupTermLifeInsAdjAmount", "Adjustment for Tips and group-term life insurance", true, true);
                        retVal += TestMoneyNode(company, cName, "1", "8", "TotalTax", "Total taxes after Adjustments", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "11", "TotalDepositsOverpaymentForQtr", "Total Deposits", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "12a", "COBRApayments", "COBRA Assistance payments", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "13", "TotalPayments", "All Payments", false, false);
                        retVal += TestMoneyNode(company, cName, "1", "14", "BalanceDue", "Balance Due", false, true);
                        retVal += TestMoneyNode(company, cName, "1", "15", "OverpaymentAmount", "Overpayment Amount", false, true);

                        //Add-on checks!

                        XmlNode cobraBox = company.SelectSingleNode(".//FormBox[@BoxID='COBRApayments']", gsfnsmgr);
                        // Payments and recipients are parsed independently, each defaulting to
                        // zero when missing or unparseable. Neither may be negative, and they must
                        // be both zero or both positive. Example: payments 500 with 0 recipients
                        // gives one error, and payments -5 with 0 recipients gives only the
                        // negative-payment error.
                        decimal tCobraPayments = new decimal(0);
                        decimal tRecipients = new decimal(0);
                        if (cobraBox != null)
                            try
                            {
                                tCobraPayments = decimal.Parse(cobraBox.InnerText);
                            }
                            catch { }
                        if (tCobraPayments < new decimal(0))
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "12a", "COBRA assistance payments", "COBRA assistance payments cannot be negative."));
                            retVal++;

                        }
                        cobraBox = company.SelectSingleNode(".//FormBox[@BoxID='COBRAassistanceRecipients']", gsfnsmgr);
                        tRecipients = new decimal(0);
                        if (cobraBox != null)
                            try
                            {
                                tRecipients = decimal.Parse(cobraBox.InnerText);
                            }
                            catch { }
                        if (tRecipients < new decimal(0))
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "12b", "COBRA Recipients", "Number of individuals receiving COBRA assistance payments cannot be negative."));
                            retVal++;
                        }
                        if (tRecipients <= new decimal(0) && tCobraPayments > new decimal(0))
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "12a-12b", "COBRA Recipients/Payments", "COBRA Payments are > zero, but COBRA Recipients are not > zero.  Both must be zero, or both must be positive."));
                            retVal++;
                        }
                        if (tRecipients > new decimal(0) && tCobraPayments <= new decimal(0))
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "12a-12b", "COBRA Recipients/Payments", "COBRA Recipients are > zero, but COBRA Payments are not > zero.  Both must be zero, or both must be positive."));
                            retVal++;
                        }




                        XmlNode tDeposits = company.SelectSingleNode(".//FormBox[@BoxID='TotalDepositsOverpaymentForQtr']", gsfnsmgr);
                        decimal tVal = new decimal(0);
                        if (tDeposits != null)
                        {
                            try
                            {
                                tVal = decimal.Parse(tDeposits.InnerText);
                            }
                            catch { }
                        }
                        // Zero deposits are an error only when wages are positive; a missing,
                        // blank or unparseable deposits box counts as zero here.
                        if (tVal == new decimal(0) && wageVal > new decimal(0))
                        {
                            storeMessages(new ErrorMsg("error", cName, "1", "11", "TotalDeposits", "Total Deposits for Quarter is zero."));
                            retVal++;
                        }

                        XmlNode editNode = company.SelectSingleNode(".//FormBox[@BoxID='OverpaymentAmount']", gsfnsmgr);
                        XmlNode refund = company.SelectSingleNode(".//FormBox[@BoxID='Refund']", gsfnsmgr);
                        XmlNode credit = company.SelectSingleNode(".//FormBox[@BoxID='CreditElect']", gsfnsmgr);
                        // Same refund and credit rule as the 940 branch, but with no length test
                        // first: a blank overpayment makes Parse throw, and the catch skips the
                        // whole test.
                        if (editNode != null)
                        {
                            try
                            {
                                decimal val = decimal.Parse(editNode.InnerText);
                                int indicatorCount = 0;
                                if (refund != null && merge.isTrue(refund.InnerText))
                                    indicatorCount++;
                                if (credit != null && merge.isTrue(credit.InnerText))
                                    indicatorCount++;

                                if (val > new decimal(0))
                                {
                                    if (indicatorCount < 1)
                                    {
                                        storeMessages(new ErrorMsg("error", cName, "1", "13", "Refund", "There is a positive overpayment for this return, but you did not check a box indicating your desire for a refund or a tax credit."));
                                        retVal++;
                                    }
                                    else if (indicatorCount > 1)
                                    {
                                        storeMessages(new ErrorMsg("error", cName, "1", "13", "CreditElect", "There is a positive overpayment for this return, but you selected both refund and tax credit, you may only select one of these options."));
                                        retVal++;
                                    }
                                }
                                else if (indicatorCount > 0)
                                {
                                    storeMessages(new ErrorMsg("error", cName, "1", "13", "Refund", "You selected a refund or tax credit, but there was no overpayment amount for this return."));
                                    retVal++;
                                }
                            }
                            catch { }
                        }

                        // CheckQuarterFlags stores one error when page 1 has zero or several
                        // quarter boxes checked. It returns the checked quarter as 0 to 3, or -1
                        // after such an error.
                        retVal += CheckQuarterFlags(company, cName, "1", out int qtrFilingFlag);

                        XmlNode dataFilingQtr;
                        DateTime pageOneDataDate;
                        // The reporting date comes from a hidden box on page 1. It anchors both
                        // the quarter comparison and the range of months checked on Schedule B.
                        dataFilingQtr = company.SelectSingleNode(".//Page[@Number='1']/FormBox[@BoxID='HiddenReportingDate']", gsfnsmgr);
                        try
                        {
                            pageOneDataDate = DateTime.Parse(dataFilingQtr.InnerText);
                        }
                        catch (Exception x)
                        {
                            // After the error is recorded, the fallback date becomes the last day
                            // of a quarter-end month before the current month. Each step subtracts
                            // the current day of the month, which lands on the previous month's
                            // last day, until the month is a multiple of 3. Example: on day 10 of
                            // month 5 it steps to the end of month 4, then to the end of month 3,
                            // and stops.
                            storeMessages(new ErrorMsg("error", cName, "1", "0", "QtrEndDate", "Missing or bad Quarter End Date.  Contact Syvetix support for assistance with this problem."));
                            retVal++;
                            GSUtils.Logger.WriteToLog(x, "Could not Parse Hidden Date Field: " + dataFilingQtr?.InnerText + ".");
                            pageOneDataDate = DateTime.Now; //So, that if its value is zero because the Date is bad, it'll compare to FALSE, not fail.
                            while ((pageOneDataDate = pageOneDataDate.AddDays(-1 * pageOneDataDate.Day)).Month % 3 != 0) ;
                        }

                        if (qtrFilingFlag != -1)
                        {
                            // Month divided by 3, minus 1, maps the quarter-end months 3, 6, 9 and
                            // 12 to 0, 1, 2 and 3, the same indexes CheckQuarterFlags returns. A
                            // month inside a quarter truncates, so month 5 gives 0. A mismatch is
                            // only a warning and adds nothing to the count.
                            if (qtrFilingFlag != (((pageOneDataDate.Month) / 3) - 1))
                            {
                                storeMessages(new ErrorMsg("warning", cName, "1", "", "FilingQtrIndicator", "Your data is for Qtr " + ((pageOneDataDate.Month) / 3) + ", but you checked Qtr " + (qtrFilingFlag + 1) + " on page 1 of Form941."));
                            }
                        }

                        //Check to make sure at least one is checked
                        XmlNode semiweekly = company.SelectSingleNode(".//FormBox[@BoxID='SemiweeklyScheduleDepositor']", gsfnsmgr);
                        XmlNode monthly = company.SelectSingleNode(".//FormBox[@BoxID='MonthlyScheduleDepositor']", gsfnsmgr);
                        XmlNode lessThanInd = company.SelectSingleNode(".//FormBox[@BoxID='LessThan2500Indicator']", gsfnsmgr);
                        // Exactly one of the semiweekly, monthly and under-2500 depositor boxes
                        // must be checked; a missing box counts as unchecked.
                        int chkCount = 0;
                        if (semiweekly != null)
                        {
                            chkCount += ((merge.isTrue(semiweekly.InnerText)) ? 1 : 0);
                        }
                        if (monthly != null)
                        {
                            chkCount += ((merge.isTrue(monthly.InnerText)) ? 1 : 0);
                        }
                        if (lessThanInd != null)
                        {
                            chkCount += ((merge.isTrue(lessThanInd.InnerText)) ? 1 : 0);
                        }
                        // Because this is one else-if chain, Schedule B and the monthly totals are
                        // examined only when exactly one depositor box is checked. Semiweekly with
                        // a page 3 present leads to the Schedule B checks and monthly leads to the
                        // page 2 checks. The under-2500 box, or semiweekly without a page 3, leads
                        // to neither.
                        if (chkCount > 1)
                        {
                            storeMessages(new ErrorMsg("error", cName, "2", "15", "DepositIndicators", "You have multiple deposit indicators set, only one of these may be set at a time.  If your indicators for page two are set correctly, call Syvetix Support for further assistance."));
                            retVal++;
                        }
                        else if (chkCount != 1)
                        {
                            storeMessages(new ErrorMsg("error", cName, "2", "15", "DepositIndicators", "You did not set any of your depositor indicators.  You must check one of the boxes for page 2, line 15."));
                            retVal++;
                        }

                        //check page 3 data if the semiweekly was checked
                        //else if monthly, page 2
                        else if (semiweekly != null && merge.isTrue(semiweekly.InnerText) && company.SelectSingleNode(".//Page[@Number='3']", gsfnsmgr) != null)
                        {
                            //Schedule B Checking
                            string einB = string.Empty;
                            // Schedule B repeats the EIN test on the boxes EIN1-3 to EIN9-3, here
                            // accepting any non-blank box and keeping only its first character.
                            defs = false;
                            defsd = true;
                            for (int ctr = 1; ctr <= 9; ctr++)
                            {
                                string query = ".//FormBox[@BoxID='EIN" + ctr.ToString() + "-3']";
                                XmlNode einNode = company.SelectSingleNode(query, gsfnsmgr);
                                if (einNode != null && einNode.InnerText.Length > 0)
                                {
                                    if (!char.IsDigit(einNode.InnerText[0]))
                                        defsd = false;
                                    einB += einNode.InnerText[0];
                                }
                                else
                                {
                                    defs = true;
                                }
                            }

                            if (einB.Length != 9 || defs || !defsd)
                            {
                                storeMessages(new ErrorMsg("error", cName, "3", "0", "EINB", "Schedule B EIN has missing or invalid digits"));
                                retVal++;
                            }
                            //compare with company ein
                            if (!ein.Equals(einB))
                            {
                                // A mismatch between the Schedule B EIN string and the page 1
                                // string is a warning and adds nothing to the count.
                                storeMessages(new ErrorMsg("warning", cName, "3", "0", "EIN", "Schedule B EIN does not match ein on page 1."));
                            }

                            // The page 3 quarter boxes carry a -3 suffix. Their flag is compared
                            // with the reporting date and with the page 1 flag, and both
                            // mismatches are warnings; a page 1 flag of -1 next to a valid page 3
                            // flag also differs and stores the second warning.
                            retVal += CheckQuarterFlags(company, cName, "3", out int qtrFiling);
                            if (qtrFiling != -1 && qtrFiling != (((pageOneDataDate.Month) / 3) - 1))
                            {
                                storeMessages(new ErrorMsg("warning", cName, "3", "", "FilingQtrIndicator", "Your data is for Qtr " + ((pageOneDataDate.Month) / 3) + ", but you checked Qtr " + (qtrFiling + 1) + " on page 3(Schedule B) of Form941."));
                            }

                            if (qtrFilingFlag != qtrFiling)
                            {
                                storeMessages(new ErrorMsg("warning", cName, "3", "", "FilingQtrIndicator", "The quarter checked on your Schedule B, does not match the quarter checked on page 1 of Form 941"));
                            }

                            //Check Month A
                            decimal sumOfTotals = new decimal(.00);
                            // Each call checks one Schedule B month and returns its daily sum. A,
                            // B and C are the first, second and third months of the quarter that
                            // ends in the reporting month, and the three sums must equal
                            // QuarterTotal.
                            retVal += CheckScheduleBMon(company, cName, "A", pageOneDataDate, out decimal monTotal);
                            sumOfTotals += monTotal;
                            retVal += CheckScheduleBMon(company, cName, "B", pageOneDataDate, out monTotal);
                            sumOfTotals += monTotal;
                            retVal += CheckScheduleBMon(company, cName, "C", pageOneDataDate, out monTotal);
                            sumOfTotals += monTotal;

                            decimal totalTot = new decimal(.00);
                            XmlNode totNode = company.SelectSingleNode(".//FormBox[@BoxID='QuarterTotal']", gsfnsmgr);
                            // A blank or missing QuarterTotal counts as zero. Non-numeric text is
                            // an error and also counts as zero, so the sum comparison below can
                            // add a second error for the same box.
                            if (totNode != null && totNode.InnerText != string.Empty)
                            {
                                try
                                {
                                    totalTot = decimal.Parse(totNode.InnerText);
                                }
                                catch
                                {
                                    storeMessages(new ErrorMsg("error", cName, "3", "", "TotalQtrLiability", "Schedule B, Total Quarterly Liability contains non-numeric data."));
                                    retVal++;
                                }
                            }
                            // Decimal equality ignores trailing zeros, so a daily sum of 100.00
                            // matches a total of 100.
                            if (totalTot != sumOfTotals)
                            {
                                storeMessages(new ErrorMsg("error", cName, "3", "", "TotalQtrLiability", "Schedule B, Total Quarterly Liability does not match the sum of all Monthly Liabilities for Quarter."));
                                retVal++;
                            }

                            decimal totalTax = new decimal(.00);
                            // TotalTax counts as zero when blank, missing or unparseable, and it
                            // must equal QuarterTotal.
                            totNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalTax']", gsfnsmgr);
                            if (totNode != null && totNode.InnerText != string.Empty)
                            {
                                try
                                {
                                    totalTax = decimal.Parse(totNode.InnerText);
                                }
                                catch { }
                            }
                            if (totalTax != totalTot)
                            {
                                storeMessages(new ErrorMsg("error", cName, "1", "10", "TotalTax", "Net Taxes does not match with the Total Quarterly Liability on your Schedule B."));
                                retVal++;
                            }

                        }
                        else if (monthly != null && merge.isTrue(monthly.InnerText))
                        {
                            //Monthly calculations

                            //Page 2
                            retVal += TestMoneyNode(company, cName, "2", "15", "Month1Liability", "Month 1 Liability", false, false);
                            retVal += TestMoneyNode(company, cName, "2", "15", "Month2Liability", "Month 2 Liability", false, false);
                            retVal += TestMoneyNode(company, cName, "2", "15", "Month3Liability", "Month 3 Liability", false, false);
                            retVal += TestMoneyNode(company, cName, "2", "15", "TotalQuarterLiability", "Total Quarterly Liability", false, false);

                            decimal treturn = new decimal(.00);
                            // incMon holds each parsed box in turn and treturn the running month
                            // sum; a value Parse rejects is set to zero.
                            decimal incMon = new decimal(.00);

                            XmlNode month1Liab = company.SelectSingleNode(".//FormBox[@BoxID='Month1Liability']", gsfnsmgr);

                            if (month1Liab != null && month1Liab.InnerText != string.Empty)
                            {
                                try
                                {
                                    incMon = decimal.Parse(month1Liab.InnerText);
                                }
                                catch
                                {
                                    incMon = new decimal(.00);
                                }

                            }
                            treturn += incMon;

                            month1Liab = company.SelectSingleNode(".//FormBox[@BoxID='Month2Liability']", gsfnsmgr);

                            if (month1Liab != null && month1Liab.InnerText != string.Empty)
                            {
                                try
                                {
                                    incMon = decimal.Parse(month1Liab.InnerText);
                                }
                                catch
                                {
                                    incMon = new decimal(.00);
                                }

                            }
                            treturn += incMon;

                            month1Liab = company.SelectSingleNode(".//FormBox[@BoxID='Month3Liability']", gsfnsmgr);

                            if (month1Liab != null && month1Liab.InnerText != string.Empty)
                            {
                                try
                                {
                                    incMon = decimal.Parse(month1Liab.InnerText);
                                }
                                catch
                                {
                                    incMon = new decimal(.00);
                                }

                            }
                            treturn += incMon;

                            month1Liab = company.SelectSingleNode(".//FormBox[@BoxID='TotalQuarterLiability']", gsfnsmgr);
                            if (month1Liab != null && month1Liab.InnerText != string.Empty)
                            {
                                try
                                {
                                    incMon = decimal.Parse(month1Liab.InnerText);
                                }
                                catch
                                {
                                    incMon = new decimal(.00);
                                }

                            }
                            // Both comparisons use the month sum treturn, not the quarter-total
                            // box, so a correct TotalTax can still be reported when the months and
                            // the quarter total disagree.
                            if (treturn != incMon)
                            {
                                storeMessages(new ErrorMsg("error", cName, "2", "15", "TotalQtrLiability", "Total Quarterly Liability does not match the sum of Monthly Liabilities."));
                                retVal++;
                            }

                            month1Liab = company.SelectSingleNode(".//FormBox[@BoxID='TotalTax']", gsfnsmgr);
                            if (month1Liab != null && month1Liab.InnerText != string.Empty)
                            {
                                try
                                {
                                    incMon = decimal.Parse(month1Liab.InnerText);
                                }
                                catch
                                {
                                    incMon = new decimal(.00);
                                }

                            }
                            if (treturn != incMon)
                            {
                                storeMessages(new ErrorMsg("error", cName, "1", "10", "TotalTax", "Net Taxes does not match the Total Quarterly Liability, Page 2, Line 15."));
                                retVal++;
                            }
                        }

                        // The Schedule R cross-checks run only when TotalWagesR1 exists. Each pair
                        // compares an R1 total with its page 1 counterpart and is tested only when
                        // both boxes parse, so a blank or non-numeric side skips that pair.
                        XmlNode totEarnNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalWagesR1']", gsfnsmgr);
                        if (totEarnNode != null)
                        {
                            XmlNode inputEarnNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalWages']", gsfnsmgr);
                            decimal neTotalEarn = new decimal(0);
                            decimal neInputEarn = new decimal(0);
                            if (decimal.TryParse(totEarnNode.InnerText, out neTotalEarn) && decimal.TryParse(inputEarnNode.InnerText, out neInputEarn))
                            {
                                if (neTotalEarn != neInputEarn)
                                {
                                    storeMessages(new ErrorMsg("error", cName, "4", "19b", "TotalWagesR1", "The Total Wages for 941 Schedule R (Page 4 Line 19b) does not match Total Wages 941 (Page 1 Line 2) "));
                                    retVal++;
                                }
                            }
                            totEarnNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalWithheldR1']", gsfnsmgr);
                            inputEarnNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalIncomeTaxWithheld']", gsfnsmgr);
                            neTotalEarn = new decimal(0);
                            neInputEarn = new decimal(0);
                            if (decimal.TryParse(totEarnNode.InnerText, out neTotalEarn) && decimal.TryParse(inputEarnNode.InnerText, out neInputEarn))
                            {
                                if (neTotalEarn != neInputEarn)
                                {
                                    storeMessages(new ErrorMsg("error", cName, "4", "19c", "TotalWithheldR1", "The Total Withheld for 941 Schedule R (Page 4 Line 19c) does not match Total Withheld 941 (Page 1 Line 3) "));
                                    retVal++;
                                }
                            }
                            totEarnNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalSSMCTaxesR1']", gsfnsmgr);
                            inputEarnNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalSocialSecurityMedTaxes']", gsfnsmgr);
                            neTotalEarn = new decimal(0);
                            neInputEarn = new decimal(0);
                            if (decimal.TryParse(totEarnNode.InnerText, out neTotalEarn) && decimal.TryParse(inputEarnNode.InnerText, out neInputEarn))
                            {
                                if (neTotalEarn != neInputEarn)
                                {
                                    storeMessages(new ErrorMsg("error", cName, "4", "19d", "TotalSSMCTaxesR1", "The Total Social Security and Medicare Taxes for 941 Schedule R (Page 4 Line 19d) does not match the Total Social Security and Medicare Taxes for 941 (Page 1 Line 5d) "));
                                    retVal++;
                                }
                            }
                            totEarnNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalTaxesR1']", gsfnsmgr);
                            inputEarnNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalTax']", gsfnsmgr);
                            neTotalEarn = new decimal(0);
                            neInputEarn = new decimal(0);
                            if (decimal.TryParse(totEarnNode.InnerText, out neTotalEarn) && decimal.TryParse(inputEarnNode.InnerText, out neInputEarn))
                            {
                                if (neTotalEarn != neInputEarn)
                                {
                                    storeMessages(new ErrorMsg("error", cName, "4", "19e", "TotalTaxesR1", "The Total Liability for 941 Schedule R (Page 4 Line 19e) does not match Total Liability 941 (Page 1 Line 10) "));
                                    retVal++;
                                }
                            }
                            totEarnNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalDepositsR1']", gsfnsmgr);
                            inputEarnNode = company.SelectSingleNode(".//FormBox[@BoxID='TotalPayments']", gsfnsmgr);
                            neTotalEarn = new decimal(0);
                            neInputEarn = new decimal(0);
                            if (decimal.TryParse(totEarnNode.InnerText, out neTotalEarn) && decimal.TryParse(inputEarnNode.InnerText, out neInputEarn))
                            {
                                if (neTotalEarn != neInputEarn)
                                {
                                    storeMessages(new ErrorMsg("error", cName, "4", "19g", "TotalDepositsR1", "The Total Deposits for 941 Schedule R (Page 4 Line 19g) does not match Total Deposits 941 (Page 1 Line 13) "));
                                    retVal++;
                                }
                            }
                        }
                    }
                    break;
                default:
                    throw new Exception("Builder94x does not know how to check errors for 94xType of " + type94x);

            }

            // Only a non-zero error count writes the log, so warnings reach the file only together
            // with at least one error. With no errors an existing log file is deleted, so no
            // earlier run's messages remain.
            if (retVal != 0)
            {
                // The StreamWriter replaces logfile. A failure while writing messages is logged
                // and swallowed, and the count is still returned.
                using (StreamWriter normalWriter = new StreamWriter(logfile))
                {
                    try
                    {
                        writeMessages(normalWriter);
                        normalWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteToLog(ex, "Could not write Output Messages file");
                    }
                }
            }
            else
            {
                if (File.Exists(logfile))
                {
                    File.Delete(logfile);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Exact, case-sensitive match against two-letter postal codes for the states, the District
        /// of Columbia, territories and freely associated states, the Armed Forces codes and MU.
        /// Null, lower case or any other text returns false.
        /// </summary>
        public static bool IsValidStateCode(string val)
        {
            switch (val)
            {
                case "AL": // Alabama
                    return true;
                case "AK": // Alaska
                    return true;
                case "AS": // American Samoa
                    return true;
                case "AZ": // Arizona
                    return true;
                case "AR": // Arkansas
                    return true;
                case "CA": // California
                    return true;
                case "CO": // Colorado
                    return true;
                case "CT": // Connecticut
                    return true;
                case "DE": // Delaware
                    return true;
                case "DC": // District of Columbia
                    return true;
                case "FM": // Federated States of Micronesia
                    return true;
                case "FL": // Florida
                    return true;
                case "GA": // Georgia
                    return true;
                case "GU": // Guam
                    return true;
                case "HI": // Hawaii
                    return true;
                case "ID": // Idaho
                    return true;
                case "IL": // Illinois
                    return true;
                case "IN": // Indiana
                    return true;
                case "IA": // Iowa
                    return true;
                case "KS": // Kansas
                    return true;
                case "KY": // Kentucky
                    return true;
                case "LA": // Louisiana
                    return true;
                case "ME": // Maine
                    return true;
                case "MH": // Marshall Islands
                    return true;
                case "MD": // Maryland
                    return true;
                case "MA": // Massachusetts
                    return true;
                case "MI": // Michigan
                    return true;
                case "MN": // Minnesota
                    return true;
                case "MS": // Mississippi
                    return true;
                case "MO": // Missouri
                    return true;
                case "MT": // Montana
                    return true;
                case "NE": // Nebraska
                    return true;
                case "NV": // Nevada
                    return true;
                case "NH": // New Hampshire
                    return true;
                case "NJ": // New Jersey
                    return true;
                case "NM": // New Mexico
                    return true;
                case "NY": // New York
                    return true;
                case "NC": // North Carolina
                    return true;
                case "ND": // North Dakota
                    return true;
                case "MP": // Northern Mariana Islands
                    return true;
                case "OH": // Ohio
                    return true;
                case "OK": // Oklahoma
                    return true;
                case "OR": // Oregon
                    return true;
                case "PW": // Palau
                    return true;
                case "PA": // Pennsylvania
                    return true;
                case "PR": // Puerto Rico
                    return true;
                case "RI": // Rhode Island
                    return true;
                case "SC": // South Carolina
                    return true;
                case "SD": // South Dakota
                    return true;
                case "TN": // Tennessee
                    return true;
                case "TX": // Texas
                    return true;
                case "UT": // Utah
                    return true;
                case "VT": // Vermont
                    return true;
                case "VI": // Virgin Islands
                    return true;
                case "VA": // Virginia
                    return true;
                case "WA": // Washington
                    return true;
                case "WV": // West Virginia
                    return true;
                case "WI": // Wisconsin
                    return true;
                case "WY": // Wyoming
                    return true;
                // The Armed Forces codes AA, AE and AP pass just like state codes.
                case "AA": // Armed Forces Americas
                    return true;
                case "AE": // Armed Forces Europe
                    return true;
                case "AP": // Armed Forces Pacific
                    return true;
                case "MU": // Mutual funds ID
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the four quarter boxes on the given page and returns 1 on an error, 0 otherwise.
        /// Page 3 looks for IDs with a -3 suffix and any other page for the plain IDs, and a box
        /// counts only under a Page element with that Number. Qtr is the 0-based index of the
        /// checked box; zero or several checked boxes set Qtr to -1 and store one error. Example:
        /// page 1 with only QuarterTwoIndicator checked returns 0 with Qtr 1.
        /// </summary>
        private static int CheckQuarterFlags(XmlNode CompanyNode, string CompanyName, string page, out int Qtr)
        {
            // Each call builds its own namespace manager from the node's document name table, so
            // the helper needs nothing from Checker but the node.
            XmlNamespaceManager gsfnsmgr = new XmlNamespaceManager(CompanyNode.OwnerDocument.NameTable);
            gsfnsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
            int checkcount = 0;
            Qtr = 0;
            XslMerge merge = new XslMerge();

            XmlNode curQuarter = CompanyNode.SelectSingleNode(".//Page[@Number='" + page + "']/FormBox[@BoxID='QuarterOneIndicator" + ((page == "3") ? "-3" : "") + "']", gsfnsmgr);
            if (curQuarter != null && merge.isTrue(curQuarter.InnerText))
            {
                checkcount++;
                Qtr = 0;
            }
            curQuarter = CompanyNode.SelectSingleNode(".//Page[@Number='" + page + "']/FormBox[@BoxID='QuarterTwoIndicator" + ((page == "3") ? "-3" : "") + "']", gsfnsmgr);
            if (curQuarter != null && merge.isTrue(curQuarter.InnerText))
            {
                checkcount++;
                Qtr = 1;
            }
            curQuarter = CompanyNode.SelectSingleNode(".//Page[@Number='" + page + "']/FormBox[@BoxID='QuarterThreeIndicator" + ((page == "3") ? "-3" : "") + "']", gsfnsmgr);
            if (curQuarter != null && merge.isTrue(curQuarter.InnerText))
            {
                checkcount++;
                Qtr = 2;
            }
            curQuarter = CompanyNode.SelectSingleNode(".//Page[@Number='" + page + "']/FormBox[@BoxID='QuarterFourIndicator" + ((page == "3") ? "-3" : "") + "']", gsfnsmgr);
            if (curQuarter != null && merge.isTrue(curQuarter.InnerText))
            {
                checkcount++;
                Qtr = 3;
            }
            if (checkcount > 1)
            {
                storeMessages(new ErrorMsg("error", CompanyName, page, "", "FilingQtrIndicator", "Multiple filing quarters checked."));
                Qtr = -1;
                return 1;
            }
            else if (checkcount != 1)
            {
                storeMessages(new ErrorMsg("error", CompanyName, page, "", "FilingQtrIndicator", "No filing quarter checked."));
                Qtr = -1;
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Validates one Schedule B month, returns its error count, and sets Total to the sum of
        /// the daily boxes. sMonth A, B or C selects the month two before, one before, or equal to
        /// RepDate's month, together with the daily box prefix and the month-total box. Example:
        /// RepDate in month 6 with A checks month 4, boxes A1 to A30, against FirstMonthTotal.
        /// </summary>
        private static int CheckScheduleBMon(XmlNode CompanyNode, string CompanyName, string sMonth, DateTime RepDate, out decimal Total)
        {
            XmlNamespaceManager gsfnsmgr = new XmlNamespaceManager(CompanyNode.OwnerDocument.NameTable);
            gsfnsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");

            Total = 0.00m;
            decimal indMonth = 0.00m;
            int retVal = 0;
            // The year comes from RepDate, so the day count for month 2 follows that year's leap
            // status. RepDate's month must keep month between 1 and 12: with A, a reporting month
            // below 3 makes DaysInMonth throw.
            int year = RepDate.Year;
            int month;
            XmlNode monNode;
            switch (sMonth)
            {
                case "A":
                    month = RepDate.Month - 2;
                    monNode = CompanyNode.SelectSingleNode(".//FormBox[@BoxID='FirstMonthTotal']", gsfnsmgr);
                    break;
                case "B":
                    month = RepDate.Month - 1;
                    monNode = CompanyNode.SelectSingleNode(".//FormBox[@BoxID='SecondMonthTotal']", gsfnsmgr);
                    break;
                case "C":
                    month = RepDate.Month;
                    monNode = CompanyNode.SelectSingleNode(".//FormBox[@BoxID='ThirdMonthTotal']", gsfnsmgr);
                    break;
                default:
                    throw new Exception("Unknown month indicator passed to CheckScheduledBMon().");
            }
            // Each day of the month goes through TestMoneyNode with blanks allowed and negatives
            // rejected, so each day box must exist. The line label reads like M4D15, whose digits,
            // 415, drive message sorting. Total adds every value that parses, so a blank or bad
            // day adds nothing.
            for (int day = 1; day <= DateTime.DaysInMonth(year, month); day++)
            {
                retVal += TestMoneyNode(CompanyNode, CompanyName, "3", "M" + month + "D" + day, sMonth + day, "Schedule B, Month:" + month + " Day:" + day, false, true);
                try
                {
                    Total += decimal.Parse(CompanyNode.SelectSingleNode(".//FormBox[@BoxID='" + sMonth + day + "']", gsfnsmgr).InnerText);
                }
                catch { }
            }
            // Days past the month's end, up to 31, must be blank or zero because those dates do
            // not exist. Example: in a non-leap month 2, days 29 to 31 are tested. Non-numeric
            // text there gives one error, and a non-zero number gives one error.
            for (int day = DateTime.DaysInMonth(year, month) + 1; day <= 31; day++)
            {
                XmlNode LiabNode = CompanyNode.SelectSingleNode(".//FormBox[@BoxID='" + sMonth + day + "']", gsfnsmgr);
                if (LiabNode != null && LiabNode.InnerText != string.Empty)
                {
                    decimal tempCheck;
                    try
                    {
                        tempCheck = decimal.Parse(LiabNode.InnerText);
                    }
                    catch
                    {
                        tempCheck = new decimal(.00);
                        storeMessages(new ErrorMsg("error", CompanyName, "3", "M" + month + "-D" + day, "DailyLiability", "Schedule B entry does not contain a valid number."));
                        retVal++;
                    }
                    if (tempCheck != new decimal(.00))
                    {
                        storeMessages(new ErrorMsg("error", CompanyName, "3", "M" + month + "-D" + day, "DailyLiability", "Schedule B entry contains non-zero data.  That Month/Day combination is not a valid date."));
                        retVal++;
                    }
                }
            }
            // The month-total box must parse. A blank or missing box is reported as non-numeric
            // and counts as zero, and a non-zero daily sum then adds a second error for the
            // mismatch.
            try
            {
                indMonth = decimal.Parse(monNode.InnerText);
            }
            catch
            {
                storeMessages(new ErrorMsg("error", CompanyName, "3", "M" + month, "MonthlyLiability", "Schedule B entry contains non numeric data."));
                retVal++;
                indMonth = 0.00m;
            }
            if (indMonth != Total)
            {
                storeMessages(new ErrorMsg("error", CompanyName, "3", "M" + month, "MonthlyLiability", "Schedule B month entry total liability(" + indMonth.ToString() + ") does not match the sum of Daily Liabilities(" + Total.ToString() + ") for that month."));
                retVal++;
            }

            return retVal;
        }
        /// <summary>
        /// Checks one money box and returns 0 or 1 errors. A missing box is always an error, and a
        /// blank box is an error unless allowBlank. Other text must parse as a decimal and, unless
        /// allowNegs, be zero or more. A value Parse rejects stays at zero, so it never also raises
        /// the negative-value error. Example: -12.50 with allowNegs false stores the negative-value
        /// error.
        /// </summary>
        private static int TestMoneyNode(XmlNode companyNode, string companyName, string page, string line, string elementName, string fieldName, bool allowNegs, bool allowBlank)
        {
            XmlNamespaceManager gsfnsmgr = new XmlNamespaceManager(companyNode.OwnerDocument.NameTable);
            gsfnsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");

            int retVal = 0;
            // Box IDs are matched exactly, so the elementName passed in must match the BoxID
            // attribute in the GSF letter for letter.
            XmlNode meNode = companyNode.SelectSingleNode(".//FormBox[@BoxID='" + elementName + "']", gsfnsmgr);
            if (meNode == null)
            {
                storeMessages(new ErrorMsg("error", companyName, page, line, elementName, fieldName + " is missing.  Contact Syvetix support for further assistance"));
                retVal++;
            }
            else if (meNode.InnerText != string.Empty)
            {
                decimal val = new decimal(0);
                try
                {
                    val = decimal.Parse(meNode.InnerText);
                }
                catch
                {
                    storeMessages(new ErrorMsg("error", companyName, page, line, elementName, fieldName + " does not contain valid numeric data."));
                    retVal++;
                }
                if (!allowNegs && val < new decimal(0))
                {
                    storeMessages(new ErrorMsg("error", companyName, page, line, elementName, fieldName + " contains a negative value, this field should be positive or zero."));
                    retVal++;
                }
            }
            else if (!allowBlank)
            {
                storeMessages(new ErrorMsg("error", companyName, page, line, elementName, fieldName + " is blank and is required."));
                retVal++;
            }

            return retVal;

        }

        private static void writeError(StreamWriter sw, ErrorMsg msg)
        {
            sw.WriteLine("~Line[Info:Company-" + msg.Company + " Page-" + msg.Page + " Line-" + msg.Line + ",]");
            sw.WriteLine("Error~{0}~{1}", msg.Message, msg.Field);
            sw.WriteLine("");
        }

        /// <summary>
        /// Same layout as writeError, with Warning as the first word of the second line.
        /// </summary>
        private static void writeWarning(StreamWriter sw, ErrorMsg msg)
        {
            sw.WriteLine("~Line[Info:Company-" + msg.Company + " Page-" + msg.Page + " Line-" + msg.Line + ",]");
            sw.WriteLine("Warning~{0}~{1}", msg.Message, msg.Field);
            sw.WriteLine("");
        }

        /// <summary>
        /// Returns false for a run of two spaces or for any character that is not a letter, digit
        /// or whitespace; an empty string returns true. Example: AB 12 passes, while AB followed by
        /// two spaces and 12 fails, as does A-B.
        /// </summary>
        static bool AlphanumCheck(string val)
        {
            if (val.IndexOf("  ") != -1)
                return false;
            foreach (char ctr in val.ToCharArray())
            {
                if (!char.IsDigit(ctr) && !char.IsLetter(ctr) && !char.IsWhiteSpace(ctr))
                    return false;
            }
            return true;
        }
    }
}
