/*
 * Turns a merged XML file, whose elements describe output fields and records through their
 * attributes, into an electronic media file, an error log and a tab-separated summary.
 * WriteMagMedia streams the XML with an XmlTextReader and builds an AttributeInfo for each
 * element. Record elements are pushed as NodeInfo entries onto a stack that labels error messages.
 * Field elements go through FormatNode, and the text it returns is written out and moves the
 * column forward. The static position, linenum and writetheline are shared by WriteMagMedia,
 * FormatNode, WriteError and PreProcess, and only WriteMagMedia resets them, so the others expect
 * to run inside one WriteMagMedia call. FormatNode reports failures as strings starting with "EE*"
 * rather than by throwing.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace SyveTix
{
	/// <summary>
	/// All extraction state lives in static fields, so two runs at the same time in one process
	/// would share one column counter, line counter and preprocessor list.
	/// </summary>
	internal class Extractor
	{
		/// <summary>
		/// Column, counted from 1, where the next character lands on the current output line. Each
		/// fixed-width field's Start is checked against it to detect layout gaps.
		/// </summary>
		private static int position = 1;
		/// <summary>
		/// Output line number used only in error messages. It goes up each time a line break is
		/// written.
		/// </summary>
		private static int linenum = 1;
		/// <summary>
		/// Expected element total, read from the tail of the input file and used as the progress
		/// maximum.
		/// </summary>
		private static long elementnum  = 0;
		/// <summary>
		/// Count of fields that start at column 1, reported as progress against elementnum.
		/// </summary>
		private static int elementcount = 0;

		/// <summary>
		/// FormatNode sets this to the last field's WriteLine flag. When it is true, the next
		/// record element ends the current output line before that record begins.
		/// </summary>
		private static bool writetheline = false;

		/// <summary>
		/// Set on every run from the caller's delegate. When it is null, no progress is reported.
		/// </summary>
		private static ProgressDelegate UpdateProgressCallback;
		/// <summary>
		/// Rebuilt at the start of every run and consulted by PreProcess.
		/// </summary>
		private static ArrayList PreProcessors;

		/// <summary>
		/// Reset to empty at the start of every run.
		/// </summary>
		public static String firstline = String.Empty;
		/// <summary>
		/// Reset to true at the start of a run. Any field that fails formatting or is out of
		/// position clears it, so after a run it tells whether every field was written as
		/// specified.
		/// </summary>
		public static bool succeeded = true;

		/// <summary>
		/// One name/value pair taken from a record's DefineNames and DefineVals attributes.
		/// </summary>
		public class stringtuple
		{
			public string key;
			public string val;
			public stringtuple(string key,string val)
			{
				this.key = key;
				this.val = val;
			}
		}
		/// <summary>
		/// One open record element on the node stack, with the defined pairs that WriteError prints
		/// to identify where a problem occurred.
		/// </summary>
		public class NodeInfo
		{
			public string name;
			/// <summary>
			/// Pairs are kept in the order they were added. Duplicate keys are not merged.
			/// </summary>
			ArrayList keyvals = new ArrayList();
			public NodeInfo(string name)
			{
				this.name = name;
			}
			public void AddKey(string key,string val)
			{
				keyvals.Add(new stringtuple(key,val));
			}
			public ArrayList GetKeys
			{
				get{return keyvals;}
			}
		}

		/// <summary>
		/// A node (and attibutes) found in the xml file
		/// </summary>
		public class AttributeInfo
		{
			/// <summary>
			/// Each field is filled once from the attributes of the reader's current element, when
			/// the object is constructed.
			/// </summary>
			private string nodeName;
			private int nodeline;
			private int nodepos;
			private string avalue;
			/// <summary>
			/// Fields flagged Constant are left out of the employee summary columns.
			/// </summary>
			private bool constant;
			/// <summary>
			/// When set, FormatNode wraps the output in an element of this name, and WriteMagMedia
			/// skips the column check for the field.
			/// </summary>
			private string xmlnode;
			/// <summary>
			/// Text appended after the field's value. It is empty for fixed-width fields.
			/// </summary>
			private string delimiter;
			/// <summary>
			/// Upper cap applied to numeric values. Zero means no cap.
			/// </summary>
			public decimal Maximum;
			/// <summary>
			/// Expected starting column. It is -1 when the attribute is absent.
			/// </summary>
			private int start;
			private int length;
			private Justification justify;
			private char fillchar;
			/// <summary>
			/// The '$' default acts as a marker meaning "no blank fill". With any other character,
			/// FormatNode fills a blank value with it and skips formatting.
			/// </summary>
			private char fillifblank;
			private Formatting format;
			private bool required;
			private string defval;
			/// <summary>
			/// Keeps Int32.MinValue because no attribute is read into it. It is only exposed
			/// through GreaterThan.
			/// </summary>
			private int greaterthan = Int32.MinValue;
			private string prefixifexists;
			private string suffixifexists;
			private string stripcharacters;
			private bool isrecord;
			/// <summary>
			/// Number of line breaks written after the field. Zero means none.
			/// </summary>
			private int writemultlines;
			private bool writeline;
			/// <summary>
			/// Tilde-separated names that pair up, by position, with the tilde-separated values in
			/// definevals.
			/// </summary>
			private string definenames = String.Empty;
			private string definevals = string.Empty;

			/// <summary>
			/// Reads every recognised attribute of the reader's current element. An unparsable
			/// Start, Length or Maximum makes Int32.Parse or Decimal.Parse throw, and WriteMagMedia
			/// catches that and logs it as an attribute error.
			/// </summary>
			public AttributeInfo(XmlTextReader xtr)
			{
				this.nodeName = xtr.Name;

				this.nodeline = xtr.LineNumber;
				this.nodepos = xtr.LinePosition;

				string isrectostring = xtr.GetAttribute("IsRecord");

				// Only the exact, case-sensitive text "True" marks an element as a record.
				this.isrecord = (isrectostring == "True" ? true : false);

				this.definenames = xtr.GetAttribute("DefineNames");
				this.definevals = xtr.GetAttribute("DefineVals");

				// Line breaks inside the attribute text are removed, so a pair split across lines
				// still parses as one name or value.
				if(this.definenames != null)
					this.definenames = this.definenames.Replace("\r","").Replace("\n","");
				if(this.definevals != null)
					this.definevals = this.definevals.Replace("\r","").Replace("\n","");

				string tempvalue = xtr.GetAttribute("Value");
				if (tempvalue == string.Empty || tempvalue == null)
				{
					this.avalue = "";
				}
				else
				{
					this.avalue = tempvalue;
				}

				tempvalue = xtr.GetAttribute("Constant");
				if ( tempvalue == string.Empty || tempvalue == null)
				{
					this.constant = false;
				}
				else
				{
					this.constant = (tempvalue == "True" ? true : false);
				}

				tempvalue = xtr.GetAttribute("Delimiter");

				if(tempvalue != string.Empty && tempvalue != null)
				{
					this.delimiter = tempvalue;

					// Two tokens stand for characters that are awkward in an attribute: "_tab"
					// becomes a tab and "_eol" becomes CR LF. Any other text is used literally.
					if(tempvalue == "_tab")
						this.delimiter = "\t";
					else if(tempvalue == "_eol")
						this.delimiter = "\r\n";
				}
				else
				{
					this.delimiter = String.Empty;
				}

				// An XmlNode attribute holding only whitespace counts as absent and leaves xmlnode
				// null.
				if (xtr.GetAttribute("XmlNode") != null &&
					xtr.GetAttribute("XmlNode").Trim() != string.Empty)
					this.xmlnode = xtr.GetAttribute("XmlNode");

				tempvalue = xtr.GetAttribute("Start");

				// A missing Start becomes -1. Because position is always at least 1, such a field
				// is reported as out of position if it has a Length and no delimiter.
				if(tempvalue != string.Empty && tempvalue != null)
					this.start = System.Int32.Parse(tempvalue);
				else
					this.start = -1;

				tempvalue = xtr.GetAttribute("Length");

				if(tempvalue != string.Empty && tempvalue != null)
					this.length = System.Int32.Parse(tempvalue);
				else
					this.length = 0;

				// When Maximum is absent, the public field stays at its default of zero, which
				// FormatNode treats as no cap.
				tempvalue = xtr.GetAttribute("Maximum");
				if(tempvalue == String.Empty || tempvalue == null)
				{
					this.defval = "";
				}
				else
				{
					this.Maximum = Decimal.Parse(tempvalue);
				}

				tempvalue = xtr.GetAttribute("DefValue");
				if(tempvalue == String.Empty || tempvalue == null)
					this.defval = "";
				else
				{
					this.defval = tempvalue;
				}
				// The Justify attribute is read first and Justification is the fallback. Any word
				// other than left, right or center, in any case, gives Left.
				tempvalue = xtr.GetAttribute("Justify");

				if (tempvalue == string.Empty || tempvalue == null)
				{
					tempvalue = xtr.GetAttribute("Justification");
				}
				if (tempvalue == string.Empty || tempvalue == null)
				{
					this.justify = Justification.NotSet;
				}
				else
				{
					switch (tempvalue.ToLower())
					{
						case "": this.justify = Justification.NotSet; break;
						case "left": this.justify = Justification.Left; break;
						case "right": this.justify = Justification.Right; break;
						case "center": this.justify = Justification.Center; break;
						default: this.justify = Justification.Left; break;
					}
				}
				// Values starting with "blank" or "zero", in any case, map to a space or '0'.
				// Anything else uses its first character, so "Zeros" gives '0' and "*" gives '*'.
				tempvalue = xtr.GetAttribute("Fill");
				if (tempvalue == string.Empty || tempvalue == null || tempvalue.Length == 0)
				{
					this.fillchar = ' ';
				}
				else
				{
					if (tempvalue.ToLower().StartsWith("blank"))
					{
						this.fillchar = ' ';
					}
					else if (tempvalue.ToLower().StartsWith("zero"))
					{
						this.fillchar = '0';
					}
					else
					{
						this.fillchar = tempvalue[0];
					}
				}
				// Same mapping as Fill, but the default is the '$' marker, which FormatNode reads
				// as "do not fill blanks".
				tempvalue = xtr.GetAttribute("FillIfBlank");
				if (tempvalue == string.Empty || tempvalue == null || tempvalue.Length == 0)
				{
					this.fillifblank = '$';
				}
				else
				{
					if (tempvalue.ToLower().StartsWith("blank"))
					{
						this.fillifblank = ' ';
					}
					else if (tempvalue.ToLower().StartsWith("zero"))
					{
						this.fillifblank = '0';
					}
					else
					{
						this.fillifblank = tempvalue[0];
					}
				}
				// Format names are matched case-insensitively, and an unknown name falls back to
				// None. A format with no case in FormatNode, such as DateSlashYY, passes the value
				// through unchanged, apart from stripping, capping and padding.
				tempvalue = xtr.GetAttribute("Format");
				if (tempvalue == string.Empty || tempvalue == null)
				{
					this.format = Formatting.None;
				}
				else
				{
					switch (tempvalue.ToLower())
					{
						case "integerkeepzero": this.format = Formatting.IntegerKeepZero; break;
						case "moneydecimal": this.format = Formatting.MoneyDecimal; break;
						case "decimal1": this.format = Formatting.Decimal1; break;
						case "signedmoneynodecimal": this.format = Formatting.SignedMoneyNoDecimal; break;
						case "moneynodecimalsignencoded": this.format = Formatting.MoneyNoDecimalSignEncoded; break;
						case "integersignencoded": this.format = Formatting.IntegerSignEncoded; break;
						case "moneynodecimal": this.format = Formatting.MoneyNoDecimal; break;
						case "moneynodecimalendneg": this.format = Formatting.MoneyNoDecimalEndNeg; break;
						case "ratenoleadingzero": this.format = Formatting.RateNoLeadingZero; break;
						case "ratenodecimal": this.format = Formatting.RateNoDecimal; break;
						case "moneyrounddecimal": this.format = Formatting.MoneyRoundDecimal; break;
						case "moneyroundnodecimal": this.format = Formatting.MoneyRoundNoDecimal; break;
						case "moneyrounddollar": this.format = Formatting.MoneyRoundDollar; break;
						case "noleadingzero": this.format = Formatting.NoLeadingZero; break;
						case "boolean10": this.format = Formatting.Boolean10; break;
						case "boolean1": this.format = Formatting.Boolean1; break;
						case "booleantf": this.format = Formatting.BooleanTF; break;
						case "booleanyn": this.format = Formatting.BooleanYN; break;
						case "booleany": this.format = Formatting.BooleanY; break;
						case "booleanx": this.format = Formatting.BooleanX; break;
						case "booleand": this.format = Formatting.BooleanD; break;
						case "booleanp": this.format = Formatting.BooleanP; break;
						case "booleans": this.format = Formatting.BooleanS; break;
						case "booleansn": this.format = Formatting.BooleanSN; break;
						case "booleantruefalse": this.format = Formatting.BooleanTrueFalse; break;
						case "booleanisfemale": this.format = Formatting.BooleanIsFemale; break;
						case "datemmddyy": this.format = Formatting.DateMMDDYY; break;
						case "datedashyyyymmdd": this.format = Formatting.DateDashYYYYMMDD; break;
						case "datemmddyyyy": this.format = Formatting.DateMMDDYYYY; break;
						case "datemmyy": this.format = Formatting.DateMMYY; break;
						case "datemmdd": this.format = Formatting.DateMMDD; break;
						case "datemmyyyy": this.format = Formatting.DateMMYYYY; break;
						case "dateslashyy": this.format = Formatting.DateSlashYY; break;
						case "dateslashyyyy": this.format = Formatting.DateSlashYYYY; break;
						case "dateyymmdd": this.format = Formatting.DateYYMMDD; break;
						case "dateyyyy": this.format = Formatting.DateYYYY; break;
						case "dateyyyymmdd": this.format = Formatting.DateYYYYMMDD; break;
						case "uppercase": this.format = Formatting.UpperCase; break;
						case "uppercasenumeric": this.format = Formatting.UpperCaseNumeric; break;
						case "reportperiodqy": this.format = Formatting.ReportPeriodQY; break;
						case "datemm": this.format = Formatting.DateMM; break;
						case "datey": this.format = Formatting.DateY; break;
						case "dateyy": this.format = Formatting.DateYY; break;
						case "dateyyyyddd": this.format = Formatting.DateYYYYDDD; break;
						case "quarterq": this.format = Formatting.QuarterQ; break;
						case "integer": this.format = Formatting.Integer; break;
						case "percentage": this.format = Formatting.Percentage; break;
						default: this.format = Formatting.None; break;
					}
				}
				
				// Only "1" or "true" in any case make a field required. Other text leaves it
				// optional.
				tempvalue = xtr.GetAttribute("Required");
				if (tempvalue == string.Empty || tempvalue == null)
				{
					this.required = false;
				}
				else
				{
					this.required = tempvalue == "1" || tempvalue.ToLower() == "true";
				}
				tempvalue = xtr.GetAttribute("PrefixIfExists");
				if(tempvalue != String.Empty && tempvalue != null)
					this.prefixifexists = tempvalue;
				else
					this.prefixifexists = String.Empty;
				tempvalue = xtr.GetAttribute("SuffixIfExists");
				if(tempvalue != String.Empty && tempvalue != null)
					this.suffixifexists = tempvalue;
				else
					this.suffixifexists = String.Empty;
				tempvalue = xtr.GetAttribute("StripCharacters");
				if(tempvalue != String.Empty && tempvalue != null)
					this.stripcharacters = tempvalue;
				else
					this.stripcharacters = String.Empty;
				// Any non-empty value turns WriteLine on, whatever the text says.
				tempvalue = xtr.GetAttribute("WriteLine");
				if (tempvalue == string.Empty || tempvalue == null)
				{
					this.writeline = false;
				}
				else
				{
					this.writeline = true;
				}
				// Unparsable text is ignored and the count stays zero.
				tempvalue = xtr.GetAttribute("WriteLines");
				if(tempvalue != null && tempvalue != String.Empty)
				{
					try
					{
						this.writemultlines = Int32.Parse(tempvalue);
					}
					catch
					{
					}
				}

			}
			public string NodeName
			{
				get { return this.nodeName;}
			}
			public int Nodeline
			{
				get { return this.nodeline;}
			}
			public int Nodepos
			{
				get { return this.nodepos;}
			}
			/// <summary>
			/// A field with zero length and no delimiter always reads as empty, so it never
			/// contributes output. The setter lets FormatNode replace a missing required value with
			/// '$' placeholders.
			/// </summary>
			public string Value
			{
				get { if(this.length == 0 && this.Delimiter == string.Empty) return ""; return this.avalue;}
				set { this.avalue = value;}
			}
			public bool Constant
			{
				get { return this.constant;}
			}
			public string XmlNode
			{
				get { return this.xmlnode;}
			}
			public string Delimiter
			{
				get {return this.delimiter;}
			}
			public int Start
			{
				get { return this.start;}
				set { this.start = value;}
			}
			public int Length
			{
				get { return this.length;}
			}
			public Justification Justify
			{
				get { return this.justify;}
			}
			public char FillChar
			{
				get { return this.fillchar;}
				set { this.fillchar = value;}
			}
			public char FillIfBlank
			{
				get { return this.fillifblank;}
			}
			public Formatting Format
			{
				get { return this.format;}
			}
			public bool Required
			{
				get { return this.required;}
			}
			public string Defval
			{
				get {return this.defval;}
			}
			public int GreaterThan
			{
				get {return this.greaterthan;}
			}
			public string PrefixIfExists
			{
				get {return this.prefixifexists;}
			}
			public string SuffixIfExists
			{
				get {return this.suffixifexists;}
			}
			public string StripCharacters
			{
				get {return this.stripcharacters;}
			}
			public bool IsRecord
			{
				get {return this.isrecord;}
			}
			public int WriteMultLines
			{
				get {return this.writemultlines;}
			}
			public bool WriteLine
			{
				get {return this.writeline;}
			}
			public string DefineNames
			{
				get {return this.definenames;}
			}
			public string DefineVals
			{
				get {return this.definevals;}
			}
		}

		/// <summary>
		/// Runs every registered preprocessor, in registration order, on the reader at its current
		/// element. An exception stops the rest and is swallowed. Afterwards the column returns to
		/// 1 and any pending line break is dropped, so output following the preprocessed element
		/// begins on a fresh column with no leading newline.
		/// </summary>
		private static void PreProcess(XmlTextReader xtr)
		{
			try
			{
				foreach(PreProcessor p in PreProcessors)
				{
					p.PreProcess(xtr);
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
				//do nothing..shouldn't happen
			}
			writetheline = false;
			position = 1;
		}

		/// <summary>
		/// Order of work: register the preprocessors, read the element total from the end of inXML,
		/// reset the shared counters, open the three writers, then walk the XML once. Inside the
		/// walk, record elements end the pending line and push context, and field elements are
		/// checked for position, formatted and written. The error log is opened at outError. If the
		/// element total cannot be read, the name "logfile.dat" gets a default total of 100 instead
		/// of an exception.
		/// </summary>
		public static void WriteMagMedia(string inXML, string outMagMedia,string outError, ProgressDelegate UpdateCallback)
		{
			StreamWriter errors = null;
			succeeded = true;
			firstline = String.Empty;
			Extractor.UpdateProgressCallback = UpdateCallback;

			PreProcessors = new ArrayList();
			PreProcessors.Add(new LabelPreProcessor(outMagMedia));
			PreProcessors.Add(new FormsPreProcessor(outMagMedia));
			PreProcessors.Add(new SquashPreProcessor("ExtraFieldInfo"));
			PreProcessors.Add(new ExtractPreProcessor("TransmittalForm",Path.GetDirectoryName(outMagMedia)));
			PreProcessors.Add(new ClonePreProcessor(Path.GetDirectoryName(outMagMedia)));
 
			writetheline = false;

			// The input is opened a first time just to read its tail. It seeks 15 bytes before the
			// end, so at most 15 of the 100 buffer bytes are filled. The characters that make up
			// XML comment delimiters are then stripped, so a trailing comment that holds only the
			// total reduces to its number.
			FileStream xmlStream = new FileStream(inXML, FileMode.Open);
			xmlStream.Seek((xmlStream.Length-15),SeekOrigin.Begin);
			byte[] elem = new byte[100];
			xmlStream.Read(elem,0,100);
			string nelem = System.Text.ASCIIEncoding.ASCII.GetString(elem,0,100);
			nelem = nelem.Replace("-","");
			nelem = nelem.Replace("<","");
			nelem = nelem.Replace(">","");
			nelem = nelem.Replace("!","");
			xmlStream.Close();

			Complete.StartCompletionList(Path.GetDirectoryName(outError));
			position = 1;
			linenum = 1;
			elementnum = 0;
			elementcount = 0;

			bool writeCRLF = true;
			try
			{
				// An unparsable tail is fatal unless the error log is named "logfile.dat", in
				// which case a total of 100 is assumed.
				elementnum = Int32.Parse(nelem);
			}
			catch (Exception exc)
			{
				if (outError == "logfile.dat")
				{
					elementnum = 100;
				}
				else
				{
					throw new Exception("Error when processing the electronic media.  Call Syvetix\' technical support and report the following error: Could not find the element total at the end of the merged file");
				}
			}

			// A zero total is raised to 1 so the progress maximum is never zero.
			if(elementnum == 0)
			{
				elementnum = 1;
			}

			if(UpdateProgressCallback != null)
				UpdateProgressCallback("Extracting Data",0,elementnum);

			StreamWriter magmedia = new StreamWriter(outMagMedia, false, Encoding.ASCII);
			try
			{
				errors = new StreamWriter(outError, false, Encoding.ASCII);
			}
			catch
			{
				magmedia.Close();
				throw;
			}
			magmedia.AutoFlush = true;
			errors.AutoFlush = true;
			XmlTextReader xtr = new XmlTextReader(new FileStream(inXML, FileMode.Open, FileAccess.Read));
        
			Stack nodehis = new Stack();
			StreamWriter excel = null;

			// The summary goes to "Excel Output.xls" next to the output file. If that cannot be
			// opened, "Excel Output1.xls" through "Excel Output49.xls" are tried in turn, and then
			// "Excel Output.err" is the last resort.
			string excelfile = Path.GetDirectoryName(outMagMedia) + "\\Excel Output";
			try
			{
				excel = new StreamWriter(excelfile + ".xls", false);
			}
			catch(Exception exc)
			{
				exc.ToString();
				for(int i = 1; i < 50; i ++)
				{
					string iexcel = excelfile + i.ToString();
					try
					{
						excel = new StreamWriter(iexcel + ".xls");
						break;
					}
					catch(Exception exc2)
					{
						exc2.ToString();
					}
				}
				if(excel == null)
				{
					excel = new StreamWriter(excelfile + ".err");
				}
			}

			// Summary state: writeccompany is on while company fields print, writeemployees is on
			// inside an employee or vendor element, and headersdone ensures the employee heading
			// prints once. complete stays true until the first employee element closes. While it
			// is true, field names form the header row and values are held back in linetowrite.
			bool writeccompany = false;
			bool writeemployees = false;
			bool headersdone = false;
			bool complete = true;
			ArrayList linetowrite = new ArrayList();

			try
			{
				while(xtr.Read())
				{
					// A NoCRLF attribute on any node changes writeCRLF for all later nodes, not
					// just the node that carries it. For example, NoCRLF="true" stops record line
					// breaks until a later NoCRLF="false" appears.
					string doCRLF = xtr.GetAttribute("NoCRLF");
					if(doCRLF != null && doCRLF != String.Empty)
						writeCRLF = !Boolean.Parse(doCRLF);
					// Preprocessing runs before the element itself is handled, and it resets the
					// column that the position check below relies on.
					if(xtr.NodeType == XmlNodeType.Element && xtr.GetAttribute("IsPreprocessee") == "True")
					{
						PreProcess(xtr);
					}

					switch(xtr.NodeType)
					{
						case XmlNodeType.Element:
							string nodeName = xtr.Name;

							// Every element must carry attributes. An element without any aborts
							// the whole run.
							if (! xtr.HasAttributes)
							{
								throw new Exception("Non-attributed node found (" + nodeName + ").");
							}
							AttributeInfo ai = null;
							try
							{
								ai = new AttributeInfo(xtr);
							}
							catch (Exception exc2)
							{
								exc2.ToString();
								errors.WriteLine("Line: " + linenum + ", Position: " + position + ": Error with node " + nodeName + " -- The attributes could not be parsed.");
								Complete.AddCriticalError("Could not parse attributes of " + nodeName);
								succeeded = false;
								if(!xtr.IsEmptyElement)
									nodehis.Push(new NodeInfo(nodeName));
								break;
							}
							// While company information is active, each non-record field with a
							// non-blank value is written as "Name:Value" followed by a tab.
							if(writeccompany && ai.Value.Trim() != String.Empty && ai.IsRecord == false)
							{
								excel.Write(ai.NodeName + ":" + ai.Value + "\t");
							}
							// Company output starts at an element whose name starts with
							// "company", is not exactly "companyname", and contains "sick".
							if(ai.NodeName.ToLower().StartsWith("company") && ai.NodeName.ToLower() != "companyname" && ai.NodeName.ToLower().IndexOf("sick") != -1)
							{
								excel.Write("Company Information:\n");
								writeccompany = true;
								complete = true;

							}
							// Employee or vendor output starts at an element named with that
							// prefix, unless its name contains indicator, number, groupl,
							// eesalary, month or asses, or ends in "2S". These exclusions keep
							// field elements that share the prefix from starting a new employee.
							if(ai.NodeName.ToLower().StartsWith("employee") || ai.NodeName.ToLower().StartsWith("vendor"))
							{
								if(ai.NodeName.ToLower().IndexOf("indicator") == -1 && ai.NodeName.ToLower().IndexOf("number") == -1 && ai.NodeName.ToLower().IndexOf("groupl") == -1 && ai.NodeName.ToLower().IndexOf("eesalary") == -1 && ai.NodeName.ToLower().IndexOf("month") == -1 && ai.NodeName.ToLower().IndexOf("asses") == -1 && !ai.NodeName.ToUpper().EndsWith("2S"))
								{
									writeccompany = false;
									writeemployees = true;
									if(complete && ! headersdone)
									{
										headersdone = true;
										excel.WriteLine("\nEmployee Information:\n");
									}
								}
							}
							// Records are pushed so that WriteError can describe where in the
							// hierarchy an error occurred.
							if(ai.IsRecord)
							{
								nodehis.Push(new NodeInfo(ai.NodeName));
							}
							if(ai.IsRecord)
							{
								// A line left open by the previous field's WriteLine flag is ended
								// here, at the start of the next record. When writeCRLF is off,
								// the flag stays set, but the column still goes back to 1.
								if(writetheline)
								{
									if(writeCRLF)
									{
										magmedia.WriteLine();
										writetheline = false;
										linenum ++;
									}
									position = 1;
								}
								// DefineNames and DefineVals are split on '~' and paired by index
								// onto the record just pushed. For example, "A~B" with "1~2" adds
								// A:1 and B:2. Unequal counts abort the run.
								if(ai.DefineNames != null && ai.DefineVals != null)
								{
									string[] defSplitNames = ai.DefineNames.Split('~');
									string[] defSplitVals = ai.DefineVals.Split('~');

									if(defSplitNames.Length != defSplitVals.Length)
									{
										throw(new Exception("The defined names and values for this node are not the same lengths."));
									}

									for(int i = 0; i < defSplitNames.Length; i ++)
									{
										((NodeInfo) nodehis.Peek()).AddKey(defSplitNames[i],defSplitVals[i]);
									}
								}
							}
							else
							{
								// Only fields starting at column 1 advance the progress count,
								// which roughly counts lines.
								if(ai.Start == 1)
								{
									elementcount ++;
									if(UpdateProgressCallback != null)
										UpdateProgressCallback("Extracting Data",elementcount,elementnum);
								}
								// Only fixed-width fields are checked: they have a length, no
								// delimiter and no XmlNode wrapper. When the field starts ahead of
								// the column, the gap is filled with '!' so later columns stay
								// aligned. For example, at column 10 with Start 15, "!!!!!" is
								// written. In every mismatch the column jumps to Start.
								if(ai.Length != 0 && ai.Start != position && ai.Delimiter == string.Empty && ai.XmlNode == null)
								{
									WriteError(errors,"Error","The specification for " + ai.NodeName + " (Value='"  + ai.Value + "') starts at position " + ai.Start + " but the current position in the file is " + position + ".",ai.NodeName,nodehis);
									Complete.AddCriticalError("Position mismatch");
									succeeded = false;
									if(ai.Start > position)
									{
										string fort = new String('!',ai.Start - position);
										excel.WriteLine();
										magmedia.Write(fort);
									}
									position = ai.Start;
								}
								string val = null;

								try
								{
									// A zero-length field with no delimiter produces nothing and
									// skips FormatNode.
									if(ai.Length == 0 && ai.Delimiter == string.Empty)
									{
										val = String.Empty;
									}
									else
									{
										val = FormatNode(errors,(AttributeInfo) ai,nodehis);
									}
								}
								catch(Exception exc2)
								{
									exc2.ToString();
									val = "EE*Unknown error";
								}
								// On an error, the raw Value is written in place of the formatted
								// text, so a missing required field shows as its '$' placeholder.
								// The column advances by the declared Length, not by the length
								// actually written.
								if(val.StartsWith("EE*"))
								{                                
									string fromerrors = WriteError(errors,"Error",val.Substring(3),ai.NodeName,nodehis);

									succeeded = false;
									magmedia.Write(ai.Value);
									excel.Write("[Error]");
									position += ai.Length;
									if(ai.WriteLine)
									{
										linenum ++;
										position = 1;
										magmedia.WriteLine();
									}
									Complete.AddCompletionItem(ai.NodeName,val.Substring(3),fromerrors,ai.Value);
								}
								else
								{
									// The employee summary takes non-record, non-constant fields,
									// using the same name exclusions as the employee start test.
									if(writeemployees && ai.IsRecord == false && ai.Constant == false && ai.NodeName.ToLower().IndexOf("indicator") == -1 && ai.NodeName.ToLower().IndexOf("groupl") == -1 && ai.NodeName.ToLower().IndexOf("eesalary") == -1 && ai.NodeName.ToLower().IndexOf("month") == -1 && ai.NodeName.ToLower().IndexOf("asses") == -1 && !xtr.Name.ToUpper().EndsWith("2S"))
									{
										// During the first employee, field names go straight to
										// the summary as a header row, and the matching values are
										// held back in linetowrite.
										if(complete)
										{
											string tval = ai.Value;
											if(tval == String.Empty)
											{
												tval = xtr.GetAttribute("Value");
											}
											double holder;
											// Money formats get a "$" prefix. Rounding formats are
											// rounded to whole units after a tiny nudge.
											// decimal.Round rounds halves to even, so 12.5 alone
											// would give 12, but 12.5 plus the nudge gives 13.
											if (ai.Format.ToString().ToLower().IndexOf("money") > -1)
											{
												if(ai.Format.ToString().ToLower().IndexOf("round") > -1)
												{
													try
													{
														decimal amnt = decimal.Parse(tval);
														amnt += (decimal)0.000000001;
														amnt = decimal.Round(amnt,0);
														tval = amnt.ToString();
													}
													catch(Exception exx)
													{
														exx.ToString();
													}
												}
												linetowrite.Add("$" + tval);
											}
											else if (double.TryParse(tval,System.Globalization.NumberStyles.Any, new System.Globalization.NumberFormatInfo(),out holder))
												linetowrite.Add("\"\"\"" + tval + "\"\"\"");
											else
												linetowrite.Add(tval);
											excel.Write(ai.NodeName + "\t");
										}
										else
										{
											// The first value row of a later employee first
											// flushes the values held back from the first
											// employee, so they appear under the header row.
											if(linetowrite.Count > 0)
											{
												excel.Write("\n");
												foreach(object obj in linetowrite)
												{
													excel.Write(obj + "\t");
												}
												excel.WriteLine();
												linetowrite.Clear();
											}
											string tval = ai.Value;
											if(tval == String.Empty)
											{
												tval = xtr.GetAttribute("Value");
											}
											if (ai.Format.ToString().ToLower().IndexOf("money") > -1)
											{
												if(ai.Format.ToString().ToLower().IndexOf("round") > -1)
												{
													try
													{
														decimal amnt = decimal.Parse(tval);
														amnt += (decimal)0.000000001;
														amnt = decimal.Round(amnt,0);
														tval = amnt.ToString();
													}
													catch(Exception exx)
													{
														exx.ToString();
													}
												}
												excel.Write("$" + tval + "\t");
											}
											else
											{
												double holder = 2.0;
												if (double.TryParse(tval,System.Globalization.NumberStyles.Any, new System.Globalization.NumberFormatInfo(),out holder))
													excel.Write("\"\"\"" + tval + "\"\"\"\t");
												else
													excel.Write(tval + "\t");
											}
										}
									}
									// The column advances by the full written text, which includes
									// any delimiter and, for wrapped fields, the element tags.
									magmedia.Write(val);
									
									position += val.Length;
									if(writeCRLF)
									{
										// WriteLines breaks are written immediately, and only
										// while writeCRLF is on. Afterwards the column is 1 and no
										// line break is pending.
										if(ai.WriteMultLines != 0)
										{
											for(int i = 0; i < ai.WriteMultLines;i ++)
											{
												magmedia.WriteLine();
												linenum ++;
											}
											position = 1;
											writetheline = false;
										}
									}
								}
							}
							break;
						case XmlNodeType.EndElement:
							// Company output ends at an end element whose name starts with
							// "company" and contains neither "name" nor "sick".
							if(xtr.Name.ToLower().StartsWith("company") && xtr.Name.ToLower().IndexOf("name") == -1 && xtr.Name.ToLower().IndexOf("sick") == -1)
							{
								writeccompany = false;
								excel.Write("\n\n");
							}
							if(xtr.Name.ToLower().StartsWith("employee") || xtr.Name.ToLower().StartsWith("vendor"))
							{
								if(xtr.Name.ToLower().IndexOf("indicator") == -1 && xtr.Name.ToLower().IndexOf("number") == -1 && xtr.Name.ToLower().IndexOf("groupl") == -1 && xtr.Name.ToLower().IndexOf("eesalary") == -1 && xtr.Name.ToLower().IndexOf("month") == -1 && xtr.Name.ToLower().IndexOf("asses") == -1 && !xtr.Name.ToUpper().EndsWith("2S"))
								{
									// After the first employee closes, the summary stops holding
									// values and writes them directly.
									if(complete)
										complete = false;
									writeemployees = false;
									excel.Write("\n");
								}
							}
							try
							{
								// Every end element pops, but only record elements push. The stack
								// stays balanced only when field elements are empty elements,
								// because an empty element produces no EndElement from
								// XmlTextReader.
								nodehis.Pop();
							}
							catch(Exception exc2)
							{
								//shouldn't happen.
								exc2.ToString();
								throw;
							}
							break;
						// Any other node type, such as text or CDATA, aborts the run after the
						// error log is closed.
						default:
							errors.Close();
							throw(new Exception("Unexpected entity in XML doc (" + xtr.NodeType + ")"));
						case XmlNodeType.None:
							break;
						case XmlNodeType.Comment:
							break;
						case XmlNodeType.Whitespace:
							break;
						case XmlNodeType.XmlDeclaration:
							break;
					}
				}
				// A line still left open by the last field is ended before the output is closed.
				if(writetheline)
				{
					if(writeCRLF)
						magmedia.WriteLine();
				}
				// Everything is closed, and the completion list is saved only when the walk
				// finishes without an exception.
				magmedia.Close();
				errors.Close();
				xtr.Close();
				excel.Close();
				Complete.SaveList();
			}
			catch(Exception exc)
			{
				exc.ToString();
				try{errors.Close();}catch{}
				try{xtr.Close();}catch{}
				try{magmedia.Close();}catch{}
				try{excel.Close();}catch{}
				throw;
			}
			
			// This is reached only after a successful run. An exception leaves the flag as it was.
			ExtractPreProcessor.doneyet = false;
		}
		/// <summary>
		/// Stack enumeration runs from the top down, so the innermost record comes first. Each
		/// record whose name contains submit, company, emplo or vend adds a label with its defined
		/// pairs. For example, an employee record with ID:5 inside a company with Name:X gives
		/// "~Employee[ID:5,]~Company[Name:X,]". A name that matches several tests adds several
		/// labels. When nothing matches, the bottom, outermost record name is used.
		/// </summary>
		public static string GetStringFromErrorStack(Stack nodehis)
		{
			string outNodeName = String.Empty;
			foreach(NodeInfo ninfo in nodehis)
			{
				if(ninfo.name.ToLower().IndexOf("submit") != -1)
				{
					outNodeName += "~Submitter";
					outNodeName += "[";
					foreach(stringtuple tuple in ninfo.GetKeys)
					{
						outNodeName += tuple.key + ":" + tuple.val + ",";
					}
					outNodeName += "]";
				}								
				if(ninfo.name.ToLower().IndexOf("company") != -1)
				{
					outNodeName += "~Company";
					outNodeName += "[";
					foreach(stringtuple tuple in ninfo.GetKeys)
					{
						outNodeName += tuple.key + ":" + tuple.val + ",";
					}
					outNodeName += "]";
				}								
				if(ninfo.name.ToLower().IndexOf("emplo") != -1)
				{
					outNodeName += "~Employee";
					outNodeName += "[";
					foreach(stringtuple tuple in ninfo.GetKeys)
					{
						outNodeName += tuple.key + ":" + tuple.val + ",";
					}
					outNodeName += "]";
				}								
				if(ninfo.name.ToLower().IndexOf("vend") != -1)
				{
					outNodeName += "~Vendor";
					outNodeName += "[";
					foreach(stringtuple tuple in ninfo.GetKeys)
					{
						outNodeName += tuple.key + ":" + tuple.val + ",";
					}
					outNodeName += "]";
				}								
			}
			if(outNodeName.Length == 0)
				outNodeName = "~" + ((NodeInfo) nodehis.ToArray()[nodehis.Count-1]).name;
			return outNodeName;
		}
		/// <summary>
		/// Writes three lines to the log: the record context, then "type~node~message", then the
		/// current line and column. It returns the context so the caller can attach it to a
		/// completion item. A null writer skips the log but still returns the context.
		/// </summary>
		private static string WriteError(StreamWriter errors,string type,string errstr,string nodename,Stack nodehis)
		{
			string cerrOut = GetStringFromErrorStack(nodehis);

			if(errors != null)
			{
				errors.WriteLine(cerrOut);

				errors.WriteLine(type + "~" + nodename + "~" + errstr);
				errors.WriteLine("You can find this issue in the electronic media file at line number: " + linenum + ", position: " + position);
			}
			return cerrOut;
		}

		/// <summary>
		/// Builds the output text for one field in this order: default or required check, blank
		/// fill, character stripping, Maximum cap, format conversion, truncation, padding, prefix
		/// and suffix, delimiter, XML wrapping. It also sets writetheline from the field. A failure
		/// comes back as "EE*" followed by a message, instead of an exception.
		/// </summary>
		public static string FormatNode(StreamWriter errors,AttributeInfo ai, Stack nodehis)
		{
			string val = ai.Value;
			// A blank value takes DefValue when there is one. Otherwise a required non-record
			// field fails, and its Value is replaced with a placeholder that WriteMagMedia writes
			// instead.
			if (val == null || val.Trim().Length == 0)
			{
				if (ai.Defval != null && ai.Defval.Trim().Length != 0)
				{
					val = ai.Defval;
				}
				else if (ai.Required && !ai.IsRecord)
				{
					// The placeholder fills the field width with '$', so a length of 4 gives
					// "$$$$". A delimited field gets "$" followed by its delimiter.
					if(ai.Delimiter == string.Empty)
						ai.Value = val.PadRight(ai.Length, '$');
					else
						ai.Value = "$" + ai.Delimiter;
					return ("EE*This is a required node that has no value or default value.");
				}
			}
			// A still-blank value with a fill character set skips all formatting, prefix, suffix
			// and wrapping. For example, Length 3 with FillIfBlank '0' returns "000" plus any
			// delimiter.
			if(val.Trim().Length == 0 && ai.FillIfBlank != '$')
			{
				val = val.PadRight(ai.Length,ai.FillIfBlank);
				
				if(!ai.WriteLine)
					val += ai.Delimiter;
				writetheline = ai.WriteLine;
				return val;
			}

			// Each character listed in StripCharacters is removed everywhere in the value. For
			// example, stripping "-" turns "12-34" into "1234".
			for(int i = 0; i < ai.StripCharacters.Length; i ++)
			{
				val = val.Replace(ai.StripCharacters[i].ToString(),"");
			}

			try
			{
				// Values that do not parse as decimals skip the cap silently. With Maximum 100,
				// "150" becomes "100".
				if(ai.Maximum != 0 && Decimal.Parse(val) > ai.Maximum)
				{
					val = ai.Maximum.ToString();
				}
			}
			catch{}

			switch (ai.Format)
			{
				// Math.Round here rounds halves to even, so "12.5" gives "12" and "13.5" gives
				// "14".
				case Formatting.MoneyRoundDollar:
					if (val == string.Empty) val = "0";
					try
					{
						double temp = Convert.ToDouble(val.Replace("$",""));
						temp = Math.Round(temp, 0);
						val = Convert.ToString(temp).Replace(".0","");
					}
					catch (Exception exc)
					{
						exc.ToString();
						return "EE*Could not round a value that was expecting a decimal.";
					}
					break;
				// Halves round away from zero before two zero digits are appended, so "12.5" gives
				// "1300" and "12.49" gives "1200".
				case Formatting.MoneyRoundNoDecimal:
					if(val == string.Empty) val = "0";
					try
					{
						double temp = Convert.ToDouble(val.Replace("$",""));
						temp = Math.Round(temp, 0, MidpointRounding.AwayFromZero);
						val = Convert.ToString(temp).Replace(".","") + "00";
					}
					catch(Exception exc)
					{
						exc.ToString();
						return "EE*Could not round a value that was expecting a decimal.";
					}
					break;
				// Rounds to a whole number with halves to even, then appends ".00". So "12.5"
				// gives "12.00" and "12.6" gives "13.00".
				case Formatting.MoneyRoundDecimal:
					if(val == string.Empty) val = "0";
					try
					{
						double temp = Convert.ToDouble(val.Replace("$",""));
						temp = Math.Round(temp);
						val = Convert.ToString(temp) + ".00";
					}
					catch(Exception exc)
					{
						exc.ToString();
						return "EE*Could not round a value that was expecting a decimal.";
					}
					break;
				// Values of 1 or more are read as percentages and divided by 100, and the leading
				// zero is dropped. So "5" gives ".05" and "0.0525" gives ".0525".
				case Formatting.RateNoLeadingZero:
					try
					{
						Decimal dec = Decimal.Parse(val);
						if(dec >= 1)
						{
							dec /= 100;
						}
						val = dec.ToString();
						if(val.StartsWith("0."))
						{
							val = val.Substring(1);
						}
					}
					catch
					{
						return "EE*Could not convert " + val + " into a valid rate.";
					}
					break;
				// The value only has to parse. The result is the text after the first dot, so
				// "5.25" gives "25". Text without a dot is kept whole.
				case Formatting.RateNoDecimal:
					if(val == String.Empty) val = "0";
					try
					{
						decimal temp = Decimal.Parse(val.Replace("%",""));

						int place = val.IndexOf(".");
						if(place != -1)
							val = val.Substring(place + 1);
					}
					catch(Exception exc)
					{
						exc.ToString();
						return "EE*Could not convert a value into a non-decimal rate.";
					}
					break;
				// The value is turned into cents text and, when negative, the minus sign and last
				// digit are replaced by a single letter. For example, -12.34 becomes "-1234", then
				// "123M". Positive values keep their plain digits, so 12.34 gives "1234".
				case Formatting.SignedMoneyNoDecimal:
					double temp2 = 0;
					try
					{
						if(val != null && val.Trim().Length > 0)
						{
							temp2 = Double.Parse(val.Replace("$",String.Empty));
						}
					}
					catch(Exception exc)
					{
						exc.ToString();
						return("EE*Could not round a value that was expecting a decimal.");
					}
					// The cents digits come from two fixed decimals with the dot removed, so 7
					// gives "700".
					val = temp2.ToString("f2").Replace(".",String.Empty);
					if(temp2 < 0)
					{
						string toReplace = null;
						switch(val[val.Length-1])
						{
							case '0': toReplace = "}"; break; 
							case '1': toReplace = "J"; break; 
							case '2': toReplace = "K"; break; 
							case '3': toReplace = "L"; break; 
							case '4': toReplace = "M"; break; 
							case '5': toReplace = "N"; break; 
							case '6': toReplace = "O"; break; 
							case '7': toReplace = "P"; break; 
							case '8': toReplace = "Q"; break; 
							case '9': toReplace = "R"; break; 
						}
						// Drops the leading minus and the last digit, then appends that digit's
						// letter.
						val = val.Substring(1,val.Length-2) + toReplace;
					}
					break;
				// Like SignedMoneyNoDecimal, but positive values also encode their last digit,
				// using the table below indexed by that digit. For example, 12.34 gives "123D",
				// -12.34 gives "123M", and a blank value gives "00{".
				case Formatting.MoneyNoDecimalSignEncoded:
					double temp3 = 0;
					if(val != null && val.Trim().Length > 0 && ! Double.TryParse(val.Replace("$",String.Empty),out temp3))
					{
						return "EE*Could not round a value that was expecting a decimal.";
					}
					val = temp3.ToString("f2").Replace(".",String.Empty);
					if(temp3 >= 0)
					{
						List<string> codes = new List<string>();
						codes.Add("{");
						codes.Add("A");
						codes.Add("B");
						codes.Add("C");
						codes.Add("D");
						codes.Add("E");
						codes.Add("F");
						codes.Add("G");
						codes.Add("H");
						codes.Add("I");

						int whichOne = 0;
						char theone = val[val.Length-1];
						if(! Int32.TryParse(theone.ToString(),out whichOne))
							return "EE*Could not parse last digit.";
						val = val.Substring(0,val.Length - 1) + codes[whichOne];
					}
					else if(temp3 < 0)
					{
						List<string> codes = new List<string>();
						codes.Add("}");
						codes.Add("J");
						codes.Add("K");
						codes.Add("L");
						codes.Add("M");
						codes.Add("N");
						codes.Add("O");
						codes.Add("P");
						codes.Add("Q");
						codes.Add("R");
						
						int whichOne = 0;
						char theone = val[val.Length-1];
						if(! Int32.TryParse(theone.ToString(),out whichOne))
							return "EE*Could not parse last digit.";
						val = val.Substring(1,val.Length-2) + codes[whichOne];
					}
					break;
				// Whole numbers encoded like MoneyNoDecimalSignEncoded but without cents. For
				// example, "42" gives "4B" and "-42" gives "4K". A value equal to DefValue is not
				// parsed, so its last character is encoded as it stands and the number is treated
				// as non-negative.
				case Formatting.IntegerSignEncoded:
					double temp5 = 0;
					if(val.Trim().Length == 0) val = "0";
					if(val != null && val != ai.Defval && val.Trim().Length > 0)
					{
						try
						{
							temp5 = Double.Parse(val);
							val = temp5.ToString("F0");
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*An Integer node did not contain a numeric value (" + val + ")";
						}
					}
					if(temp5 >= 0)
					{
						List<string> codes = new List<string>();
						codes.Add("{");
						codes.Add("A");
						codes.Add("B");
						codes.Add("C");
						codes.Add("D");
						codes.Add("E");
						codes.Add("F");
						codes.Add("G");
						codes.Add("H");
						codes.Add("I");

						int whichOne = 0;
						char theone = val[val.Length-1];
						if(! Int32.TryParse(theone.ToString(),out whichOne))
							return "EE*Could not parse last digit.";
						val = val.Substring(0,val.Length - 1) + codes[whichOne];
					}
					else if(temp5 < 0)
					{
						List<string> codes = new List<string>();
						codes.Add("}");
						codes.Add("J");
						codes.Add("K");
						codes.Add("L");
						codes.Add("M");
						codes.Add("N");
						codes.Add("O");
						codes.Add("P");
						codes.Add("Q");
						codes.Add("R");
						
						int whichOne = 0;
						char theone = val[val.Length-1];
						if(! Int32.TryParse(theone.ToString(),out whichOne))
							return "EE*Could not parse last digit.";
						val = val.Substring(1,val.Length-2) + codes[whichOne];
					}
					break;
				// Two fixed decimals with the dot removed, so "12.3" gives "1230" and "-5" gives
				// "-500".
				case Formatting.MoneyNoDecimal:
					if(val == string.Empty) val = "0";
					try
					{
						double temp = Double.Parse(val.Replace("$",""));
						val = temp.ToString("f2");
						val = val.Replace(".","");
					}
					catch(Exception exc)
					{
						exc.ToString();
						return "EE*Could not round a value that was expecting a decimal.";
					}
					break;
				// Like MoneyNoDecimal, but the minus sign moves to the end, so "-5" gives "500-".
				case Formatting.MoneyNoDecimalEndNeg:
					if(val == string.Empty) val = "0";
					try
					{
						double temp = Double.Parse(val.Replace("$",""));
						val = temp.ToString("f2");
						val = val.Replace(".","").Replace("-","");
						val += (temp < 0 ? "-" : "");
					}
					catch(Exception exc)
					{
						exc.ToString();
						return "EE*Could not round a value that was expecting a decimal.";
					}
					break;
				// One fixed decimal, so "3.46" gives "3.5". A blank value gives "0.0".
				case Formatting.Decimal1:
					if(val == string.Empty) val = "0.0";
					try
					{
						Double temp = Convert.ToDouble(val.Replace("$",""));
						val = temp.ToString("f1");
					}
					catch(Exception exc)
					{
						exc.ToString();
						return "EE*Could not round a value that was expecting a decimal.";
					}
					break;
				// Two fixed decimals, with any "$" removed, so "$7" gives "7.00".
				case Formatting.MoneyDecimal:
					if(val == string.Empty) val = "0.00";
					try
					{
						Double temp = Convert.ToDouble(val.Replace("$",""));
						val = temp.ToString("f2");
					}
					catch(Exception exc)
					{
						exc.ToString();
						return "EE*Could not round a value that was expecting a decimal.";
					}
					break;
				// Only a leading "0." loses its zero, so "0.5" gives ".5" and "10.5" is unchanged.
				case Formatting.NoLeadingZero:
					if (val.Trim().Length > 0)
					{
						val = (val.StartsWith("0.") ? val.Substring(1) : val);
					}
					break;
				// The boolean formats share one truthy set: "true", "t", "x" and "y" in any case,
				// and "1". A blank value gives "N" here.
				case Formatting.BooleanYN:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "Y" : "N";
					}
					else
					{
						val = "N";
					}
					break;
				// A false value becomes a space, and a blank value stays blank, to be filled by
				// padding later.
				case Formatting.BooleanY:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "Y" : " ";
					}
					break;
				case Formatting.BooleanTrueFalse:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "TRUE" : "FALSE";
					}
					else
					{
						val = "FALSE";
					}
					break;
				case Formatting.BooleanTF:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "T" : "F";
					}
					else
					{
						val = "F";
					}
					break;
				case Formatting.Boolean10:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "1" : "0";
					}
					else
					{
						val = "0";
					}
					break;
				case Formatting.Boolean1:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "1" : " ";
					}
					break;
				case Formatting.BooleanX:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "X" : " ";
					}
					break;
				// Besides the shared truthy set, the format's own letter, in any case, also counts
				// as true.
				case Formatting.BooleanD:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "d" || val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "D" : " ";
					}
					break;
				case Formatting.BooleanP:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "p" || val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "P" : " ";
					}
					break;
				case Formatting.BooleanS:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "s" || val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "S" : " ";
					}
					break;
				case Formatting.BooleanSN:
					if (val.Trim().Length > 0)
					{
						val = (val.ToLower() == "s" || val.ToLower() == "true" || val.ToLower() == "t" || val == "1" || val.ToLower() == "x" || val.ToLower() == "y") ? "S" : "N";
					}
					else
					{
						val = "N";
					}
					break;
				// Date formats parse with DateTime.Parse under the current culture. Blank values
				// stay blank, and unparsable text becomes an "EE*" error.
				case Formatting.DateDashYYYYMMDD:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Year.ToString("d4") + "-" + dt.Month.ToString("d2") + "-" + dt.Day.ToString("d2");
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				case Formatting.DateMMDDYY:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							// The two-digit year is taken from characters 2 and 3 of the
							// four-digit year text.
							val = dt.Month.ToString("d2") + dt.Day.ToString("d2") + dt.Year.ToString().Substring(2,2);
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				case Formatting.DateMMDDYYYY:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Month.ToString("d2") + dt.Day.ToString("d2") + dt.Year.ToString();
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				case Formatting.DateYYYY:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Year.ToString();
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				case Formatting.DateYYYYMMDD:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Year.ToString() + dt.Month.ToString("d2") + dt.Day.ToString("d2");
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				case Formatting.DateSlashYYYY:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Month.ToString("d2") + "/" + dt.Day.ToString("d2") + "/" + dt.Year.ToString();
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				case Formatting.DateMMYY:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Month.ToString("d2") + dt.Year.ToString().Substring(2);
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				case Formatting.DateMMDD:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Month.ToString("d2") + dt.Day.ToString("d2");
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				case Formatting.DateMMYYYY:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Month.ToString("d2")  + dt.Year.ToString();
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				case Formatting.DateYYMMDD:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Year.ToString().Substring(2,2) + dt.Month.ToString("d2")  + dt.Day.ToString("d2");
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				// Only the quarter-end months 3, 6, 9 and 12 map to a digit from 1 to 4, followed
				// by the year's last digit. A June date in a year ending in 4 gives "24". Other
				// months keep the original text and have the digit appended.
				case Formatting.ReportPeriodQY:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							if(dt.Month == 3)
								val = "1";
							if(dt.Month == 6)
								val = "2";
							if(dt.Month == 9)
								val = "3";
							if(dt.Month == 12)
								val = "4";

							val += dt.Year.ToString().Substring(3,1);
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				// The month is padded to two digits, so month 7 gives "07".
				case Formatting.DateMM:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Month.ToString();
							if(val.Length < 2)
								val = "0" + val;
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				// Only the last digit of the four-digit year is kept.
				case Formatting.DateY:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Year.ToString().Substring(3,1);
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				case Formatting.DateYY:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Year.ToString().Substring(2,2);
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				// The day of the year is padded to three digits, so the fifth day gives the year
				// followed by "005".
				case Formatting.DateYYYYDDD:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							val = dt.Year.ToString() + dt.DayOfYear.ToString().PadLeft(3,'0');
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				// Quarter-end months map to 1 through 4. Any other month leaves the value as it
				// was.
				case Formatting.QuarterQ:
					if(val.Trim().Length > 0)
					{
						try
						{
							DateTime dt = DateTime.Parse(val);

							if(dt.Month == 3)
								val = "1";
							if(dt.Month == 6)
								val = "2";
							if(dt.Month == 9)
								val = "3";
							if(dt.Month == 12)
								val = "4";
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*A Date node didn't contain a date (" + val + ")";
						}
					}
					break;
				// Leading zeros are counted, the number is parsed, which drops any fraction, and
				// the zeros are put back. So "00123" gives "00123". A value longer than Length is
				// first cut to Length characters, so "00123" with Length 3 gives "001". An
				// all-zero value gives "0".
				case Formatting.IntegerKeepZero:
					if(ai.Defval != val && val.Trim().Length > 0)
					{
						int firstDigit = -1;
						do
						{
							firstDigit ++;
						}
						while(firstDigit < val.Length && val[firstDigit] == '0');
						try
						{
							double temp4 = 0;
							int tempint = 0;
							if(val.Length>ai.Length && ai.Length > 0)
								temp4 = Double.Parse(val.Substring(0,ai.Length));
							else
								temp4 = Double.Parse(val);
							tempint = (int)temp4;
							val = tempint.ToString();
							if(val != "0")
								val = new string('0',firstDigit) + val;
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*An Integer node did not contain a numeric value (" + val + ")";
						}
					}
					break;
				// Rounds to a whole number with the F0 format, so "12.6" gives "13". A value equal
				// to DefValue is left as it is.
				case Formatting.Integer:
					if(ai.Defval != val && val.Trim().Length > 0)
					{
						try
						{
							double temp4 = Double.Parse(val);
							val = temp4.ToString("F0");
						}
						catch(Exception exc)
						{
							exc.ToString();
							return "EE*An Integer node did not contain a numeric value (" + val + ")";
						}
					}
					break;
				case Formatting.UpperCase:
					val = val.ToUpper();
					break;
				case Formatting.UpperCaseNumeric:
					val = val.ToUpper();
					break;
				// Only "m" or "f", in any case, are changed, to "0" and "1". Anything else passes
				// through.
				case Formatting.BooleanIsFemale:
					if (val.Trim().Length > 0)
					{
						if (val.ToLower() == "m")
						{
							val = "0";
						}
						if (val.ToLower() == "f")
						{
							val = "1";
						}
					}
					break;
				// Multiplies by 100 and rounds to two places, so "0.1234" gives "12.34". Blank or
				// non-numeric text is an error.
				case Formatting.Percentage:
					try
					{
						double tempdec = Double.Parse(val);
						tempdec *= 100;
						tempdec = Math.Round(tempdec,2);
						val = tempdec.ToString();
					}
					catch
					{
						return "EE*A Percentage node did not contain a numeric value (" + val + ")";
					}
					break;
			}
			// A value that, with its prefix and suffix, exceeds Length is cut after a warning.
			// Right-justified fields keep the rightmost characters and others keep the leftmost.
			// With Length 5, "1234567" becomes "34567" when right-justified and "12345" otherwise.
			if(val.Length + ai.PrefixIfExists.Length + ai.SuffixIfExists.Length > ai.Length && ai.Length != 0)
			{
				WriteError(errors,"Warning"," was shortened because it was longer than the field length. val=" + val.Replace("\n","").Replace("\r","") + "len=" + Convert.ToString(ai.Length - ai.PrefixIfExists.Length - ai.SuffixIfExists.Length),ai.NodeName,nodehis);
				if(ai.Justify == Justification.Right)
				{
					val = val.Substring(val.Length - ((ai.Length) - (ai.PrefixIfExists.Length + ai.SuffixIfExists.Length)));
				}
				else
				{
					val = val.Substring(0,(ai.Length) - (ai.PrefixIfExists.Length +ai.SuffixIfExists.Length));
				}
			}
			// Padding fills the space left after the prefix and suffix. Only Right pads on the
			// left. For example, Length 5 with fill '0' turns "42" into "00042". The prefix and
			// suffix are added only to non-empty values.
			if(val.Length > 0)
			{
				if(val.Length + ai.PrefixIfExists.Length + ai.SuffixIfExists.Length < ai.Length)
				{
					if(ai.Justify == Justification.Right)
						val = val.PadLeft(ai.Length-(ai.PrefixIfExists.Length + ai.SuffixIfExists.Length),ai.FillChar);
					else
						val = val.PadRight(ai.Length-(ai.PrefixIfExists.Length + ai.SuffixIfExists.Length),ai.FillChar);
				}
				val = ai.PrefixIfExists + val + ai.SuffixIfExists;
			}
			else
			{
				// An empty value becomes a full field of fill characters with no prefix or suffix.
				// A zero Length leaves it empty.
				if(ai.Justify == Justification.Right)
					val = val.PadLeft(ai.Length,ai.FillChar);
				else
					val = val.PadRight(ai.Length,ai.FillChar);
			}

			// A field that ends its line takes no delimiter, so no separator comes before the line
			// break.
			if(! ai.WriteLine)
			{
				val += ai.Delimiter;
			}
			writetheline = ai.WriteLine;
			// Wrapped values are trimmed and escaped, with '&' replaced first so the ampersands of
			// the other entities are not escaped again.
			if(ai.Length > 0 && ai.XmlNode != null )
			{
				val = val.Trim().Replace("&","&amp;");
				val = val.Replace("<","&lt;");
				val = val.Replace(">","&gt;");
				val = val.Replace("\"","&quot;");
				val = val.Replace("'","&#39;");
				val = "<" + ai.XmlNode + ">" +  val  + "</" + ai.XmlNode + ">";
			}
			return val;
		}
		
		/// <summary>
		/// Each member matches, case-insensitively, a Format attribute name parsed in
		/// AttributeInfo. SSN has no parse case, and SSN and DateSlashYY have no conversion in
		/// FormatNode.
		/// </summary>
		public enum Formatting
		{
			None,
			IntegerKeepZero,
			MoneyDecimal,
			MoneyNoDecimal,
			MoneyRoundDecimal,
			MoneyRoundNoDecimal,
			MoneyRoundDollar,
			NoLeadingZero,
			BooleanYN,
			BooleanY,
			BooleanTF,
			Boolean10,
			Boolean1,
			BooleanTrueFalse,
			DateYYYYMMDD,
			DateMMDDYYYY,
			DateMMDDYY,
			DateSlashYYYY,
			DateSlashYY,
			DateYYYY,
			DateMMYY,
			DateMMDD,
			DateMMYYYY,
			DateYYMMDD,
			ReportPeriodQY,
			UpperCase,
			UpperCaseNumeric,
			BooleanIsFemale,
			BooleanX,
			BooleanD,
			BooleanP,
			BooleanS,
			BooleanSN,
			DateMM,
			DateY,
			DateYY,
			DateYYYYDDD,
			QuarterQ,
			Integer,
			SSN,
			Percentage,
			RateNoDecimal,
			RateNoLeadingZero,
			SignedMoneyNoDecimal,
			DateDashYYYYMMDD,
			MoneyNoDecimalEndNeg,
			Decimal1,
			MoneyNoDecimalSignEncoded,
			IntegerSignEncoded
		}
		/// <summary>
		/// FormatNode pads and truncates only Right differently. Left, Center, NotSet and Justify
		/// all keep the leftmost characters and pad on the right.
		/// </summary>
		public enum Justification
		{
			Left,
			Right,
			Center,
			NotSet,
			Justify
		}
	}
}
