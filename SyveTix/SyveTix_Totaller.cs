/*
 * Recomputes the numeric totals in an XML data file and rewrites the file with them. A first read
 * sums Value attributes per S key, records which keys feed each total (T) or equation (E), counts
 * checked C items, and compares the file's CompanyName with the caller's company. Once authorized,
 * IterateHashes is repeated until DiffHashes finds no change, which settles totals built from
 * other totals. A second read copies every node into a ".tmp" file and replaces the Value of
 * total, equation and R elements, evaluating equations through Eqn, Tok and Op. The temp file then
 * replaces the original.
 */
using System;
using System.Security;
using System.IO;
using System.Collections;
using System.Xml;
using System.Globalization;
using System.Text;

namespace SyveTix{
	/// <summary>
	/// Holds a span to remove, given as a start index and a length, and the text to insert there.
	/// </summary>
	public class TotalChange {
		public int removeindex;
		public int removelength;
		public string insertstring;
		public TotalChange(int removeindex, int removelength, string insertstring){
			this.removeindex = removeindex;
			this.removelength = removelength;
			this.insertstring = insertstring;
		}
	}

	/// <summary>
	/// Pairs a total's text with an integer position.
	/// </summary>
	public class TotalNode {
		public string total;
		public int index;
		public TotalNode(string total, int index) {
			this.total = total;
			this.index = index;
		}

	}
	

	class Totaller {


		/// <summary>
		/// Returns the settled key-to-decimal totals, including TOT overrides and equation results
		/// set during the second pass. actcomp receives the file's CompanyName, or "[No company
		/// found]" if none is seen. Throws SecurityException when the company does not match and
		/// the key is not accepted, and throws Exception when an S value is not numeric.
		/// </summary>
		public static Hashtable Total(string compName, string regkey, 
			string xmlFile, ProgressDelegate progressCallback, 
			out string actcomp, 
			out string actrepdate) {

			actrepdate = string.Empty;

			//get the length of the file
			FileStream f = new FileStream(xmlFile, FileMode.Open);
			// The tail of the file is expected to carry a count inside an XML comment; stripping
			// '-', '<', '>' and '!' is meant to leave digits for long.Parse, and the default of
			// 500 stays if parsing fails.
			f.Seek(f.Length - 15, SeekOrigin.Begin);
			byte[] bytes = new byte[100];
			f.Read(bytes, 0, 100);
			string chars = System.Text.Encoding.ASCII.GetString(bytes, 0, 100);
			chars = chars.Replace("-","");
			chars = chars.Replace("<","");
			chars = chars.Replace(">","");
			chars = chars.Replace("!","");
			f.Close();

			XmlTextReader reader = new XmlTextReader(new FileStream(xmlFile, System.IO.FileMode.Open, System.IO.FileAccess.Read));
			reader.XmlResolver = null;

			// A leftover temp file from an earlier failed run is removed before the writer
			// recreates it, so the original file is only replaced after a full successful pass.
			if (File.Exists(xmlFile + ".tmp")) {
				File.Delete(xmlFile + ".tmp"); //if we have an error writing, keep the tax file intact
			}


			long filelength = 500;
			try {
				filelength = long.Parse(chars) +1;
			}
			catch {
			}
			// Both passes advance progress on each Start="1" element, so the expected count is
			// doubled to cover the two reads.
			filelength *= 2; //give them something that is a little more percentage oriented
			long progress = 0;
			if (progressCallback != null) {
				progressCallback("Performing Calculations on Data", progress, filelength);
			}

			// The writer is opened here but only written during the second pass; the finally block
			// closes it on every exit path.
			XmlTextWriter writer = new XmlTextWriter(xmlFile + ".tmp", null);
			try {
			writer.Formatting = System.Xml.Formatting.Indented;
			bool bAuthorized = false; 
			bool firstNode = true;
						 string actcompanyname = "[No company found]";
			Hashtable dictTotals = new Hashtable();
			Hashtable dictEqns = new Hashtable();
			Hashtable dictAccumTotals = new Hashtable();
			while (reader.Read()) {

				switch (reader.NodeType){
					case XmlNodeType.Element:
						if (progressCallback != null && reader.GetAttribute("Start") == "1"){
							progressCallback("Performing Calculations on Data", progress++, filelength);
						}
						// firstNode stays true until an element with CompanyName appears, so a
						// later ReportingDate can overwrite an earlier one up to that point.
						if (firstNode && reader.GetAttribute("ReportingDate") != null) {
							actrepdate = reader.GetAttribute("ReportingDate");
						}
						if (firstNode && reader.GetAttribute("CompanyName") != null) {
							firstNode = false;
							string detectedname = reader.GetAttribute("CompanyName");
							actcompanyname = detectedname;
							if (detectedname != null && detectedname != string.Empty) {
								// Both names are lowercased and stripped of spaces, commas,
								// apostrophes, semicolons, periods and colons before comparing, so
								// "Acme, Inc." and "acme inc" both become "acmeinc" and match.
								string name1 = compName.ToLower().Replace(" ", "");
								name1 = name1.Replace(",","");
								name1 = name1.Replace("'","");
								name1 = name1.Replace(";","");
								name1 = name1.Replace(".","");
								name1 = name1.Replace(":","");

								string name2 = detectedname.ToLower();
								name2 = name2.Replace(" ", "");
								name2 = name2.Replace(",","");
								name2 = name2.Replace("'","");
								name2 = name2.Replace(";","");
								name2 = name2.Replace(".","");
								name2 = name2.Replace(":","");

								if (name1 == name2) {
									bAuthorized = true;
								}
							}
						}
						string t = reader.GetAttribute("T");
						string s = reader.GetAttribute("S");
						string e = reader.GetAttribute("E");
						//if its a total, put it in the equations hashtable
						if (t != null && t != string.Empty &&
							s != null && s != string.Empty
							) {
							// An element with both S and T makes key T a component of total S;
							// IterateHashes later adds T's value into S.
							if (dictEqns[s] == null) {
								dictEqns[s] = new ArrayList();
							}
							((ArrayList)dictEqns[s]).Add(t);
						}
						//find the list of equation items
						if (s != null && s != string.Empty && 
							e != null && e != string.Empty) {
							// The equation is split on operators and the '~' separator, and every
							// part that is not a number becomes a dependency of S. For "A~B+2*"
							// the parts are A, B, 2 and an empty string, so A and B are added.
							string[] parts = e.Split( new Char[] {'+','~','-','/','*','%','@', '^'});
							foreach(string part in parts) {
								double foo = 0;
								if (part.Trim() != string.Empty && !double.TryParse(part, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out foo)) {
									if (dictEqns[s] == null) {
										dictEqns[s] = new ArrayList();
									}
									((ArrayList)dictEqns[s]).Add(part);
								}
							}
						}

						if (s!= null && s != string.Empty) {
							try {
								string val = reader.GetAttribute("Value");
								decimal decVal = new decimal(0);
								try {
									// '$' and '%' are stripped, and a missing or blank value
									// counts as 0; decimal.Parse uses the current culture, and a
									// failure becomes the format exception below.
									decVal = val == null || val.Replace("$","").Replace("%","").Trim() == string.Empty ? new decimal(0) : decimal.Parse(val.Replace("$","").Replace("%",""));
								}
								catch {
									throw;
								}
								string format = reader.GetAttribute("Format");
								// Money values are rounded to two places by a string round trip,
								// so 12.3456 becomes 12.35.
								if (format != null && format.ToLower().IndexOf("money") != -1) {
									try {
									decVal = decimal.Parse(decVal.ToString("F2"));
									}
									catch {
									}
								}
								//this is for accumulating components of the total.
								if (t == null|| t == string.Empty) {
									if (!dictAccumTotals.ContainsKey(s)) {
										dictAccumTotals.Add(s, decVal);
									}
									else {
										decimal foo = (decimal)dictAccumTotals[s];
										dictAccumTotals[s] = foo + decVal;
									}
								}
									
								if (!dictTotals.ContainsKey(s)) {
									dictTotals.Add(s, decVal);
								}
								else {
									decimal foo = (decimal)dictTotals[s];
									dictTotals[s] = foo + decVal;
								}
							}
							catch ( Exception ex ) {
								ex.ToString();
								throw new Exception("Data not in correct format: the value of " + reader.Name +
									" was " + reader.GetAttribute("Value") +
									" and was expected to be numeric.  Calculations could not be performed.");
							}
						}

						//check up boolean values being imported into totals
						s = reader.GetAttribute("C");
						string valu = reader.GetAttribute("Value");
						string record = reader.GetAttribute("IsRecord");
						bool valuebool = false;
						// An IsRecord value starting with T or 1 marks the C item checked whatever
						// its Value; otherwise Value must be one of 1, true, t, y, yes or x after
						// trimming and lowercasing. Each checked element adds 1 to dictTotals
						// under its C key.
						if (s != null && s != string.Empty && record != null) {
							if (record.ToUpper().StartsWith("T") || record.ToUpper().StartsWith("1")) {
								valuebool = true;
							}
						}
						if (!valuebool) {
							if (valu != null && s != null && s != string.Empty) {
								valu = valu.Trim().ToLower();
								if (valu == "1" || valu == "true" || valu == "t" || valu == "y" || valu == "yes" || valu == "x") {
									valuebool = true;
								}
							}
						}
						if (valuebool) {
							if (!dictTotals.ContainsKey(s)) {
								dictTotals.Add(s, 1.0m);
							}
							else {
								dictTotals[s] = (decimal)dictTotals[s] +
									1.0m;
							}
						}
						//end totals
						break;
				}

			}
			reader.Close();
			actcomp = actcompanyname;

			// On a name mismatch, authorization falls back to either of two fixed keys compared
			// without case, then to a package id from RegistrationValidator starting with "21"; a
			// validator exception leaves the run unauthorized.
			if (!bAuthorized) {
				if (string.Compare(regkey, "REGISTRATION_KEY_PLACEHOLDER_1", true) == 0 ||
					string.Compare(regkey, "REGISTRATION_KEY_PLACEHOLDER_2", true) == 0 ) {
					bAuthorized = true;
				}
				else {
					//last ditch effort, try the key again
					try {
						RegistrationValidator rv = new RegistrationValidator();
						int packageid = rv.GetAccountingPackage(compName, regkey, -69);
						if (packageid.ToString().StartsWith("21")) {
							bAuthorized = true;
						}
					}
					catch (Exception) {}
				}
			}
			if (!bAuthorized) {
				throw new SecurityException("You are authorized to produce magnetic media for '" + compName + "' but were attempting to produce for '" + actcompanyname + "'.");
			}

			// Iterates until no key changes. Example: base Y=5 and X listing Y start as X=0, Y=5;
			// the first pass gives X=5 (one difference), the second gives no change and the loop
			// stops.
			Hashtable newvals = dictTotals;
			int diffs = 1;
			while (diffs > 0) {
				Hashtable nextvals = IterateHashes(newvals, dictEqns, dictAccumTotals);
				diffs = DiffHashes(newvals, nextvals);
				newvals = nextvals;
			}
			dictTotals = newvals;

			//now apply these to all the xml nodes we wrote earlier.
			reader = new XmlTextReader(new FileStream(xmlFile, System.IO.FileMode.Open, System.IO.FileAccess.Read));
			reader.XmlResolver = null;

			// Counts C occurrences seen so far in this pass; R elements read and advance the same
			// counters.
			Hashtable cdatats = new Hashtable();
			while (reader.Read()) {
				switch (reader.NodeType) {
					case XmlNodeType.CDATA:
						writer.WriteCData(reader.Value);
						break;
					case XmlNodeType.EndElement:
						writer.WriteEndElement();
						break;
					case XmlNodeType.EntityReference:
						writer.WriteEntityRef(reader.Name);
						break;
					case XmlNodeType.ProcessingInstruction:
						writer.WriteProcessingInstruction(reader.Name, reader.Value);
						break;
					case XmlNodeType.Text:
						writer.WriteString(reader.Value);
						break;
					case XmlNodeType.SignificantWhitespace:
						writer.WriteString(reader.Value);
						break;
					case XmlNodeType.Comment:
						writer.WriteComment(reader.Value);
						break;
				case XmlNodeType.Element:
					if (progressCallback != null && reader.GetAttribute("Start") == "1") {
						progressCallback("Performing Calculations on Data", progress++, filelength);
					}
					// A TOT element overrides the stored total with its own Value, with 0 on a
					// parse failure. This happens mid-pass, so only elements read after it see the
					// new value.
					string tots = reader.GetAttribute("TOT");
					if (tots != null) {
						string totv = reader.GetAttribute("Value");
						decimal totd = new decimal(0);
						if (totv != null) {
							decimal.TryParse(totv.Replace("$","").Replace("%",""), out totd);
						}
						dictTotals[tots] = totd;
					}
					string c = reader.GetAttribute("C");
					if (c != null) {
						if (!cdatats.Contains(c)) {
							cdatats.Add(c,1);
						}
						else {
							int count = (int)cdatats[c];
							cdatats[c] = count + 1;
						}
					}
					bool isempty = false;
					if (reader.IsEmptyElement) {
						isempty = true;
					}
					if (!reader.HasAttributes) { //strongly suggest an ending tag instead of an emptyElement tag
						throw new System.Exception("non-attributed node found!");
					}
					//write the start element
					bool hBDef = false;
					// An R element's Value is replaced with a running count for its key. After two
					// C="K" elements, an R="K" element writes 2 and the counter becomes 3; with no
					// prior C elements it writes 1. Its element is written here only, skipping the
					// branches below.
					string hBDefVal = reader.GetAttribute("R");
					if (hBDefVal != null) {
						hBDef = true;
						//verify that R is there in the cdatats, count it
						if (!cdatats.Contains(hBDefVal)) {
							cdatats[hBDefVal] = 1;
						}
						int count = (int)cdatats[hBDefVal];
						cdatats[hBDefVal] =count + 1;

						writer.WriteStartElement(reader.Name);
						//moveToFirstAttribute() + moveToNextAttribute()
						bool first = true;
						while (true) {
							bool bLoop = false;
							if (first) {
								bLoop = reader.MoveToFirstAttribute();
								first = false;
							}
							else {							
								bLoop = reader.MoveToNextAttribute();
							}
							if (!bLoop) {
								break;
							}
							if (reader.Name != "Value") {
								writer.WriteAttributeString(reader.Name, reader.Value);
							}
							else {
								writer.WriteAttributeString("Value", count.ToString());
							}
						}
					}
					


					//write the start element
					tots = reader.GetAttribute("T");
					string eqn = reader.GetAttribute("E");
					if (tots == null) {
						tots = string.Empty;
					}
					else {
						tots = tots.Trim();
					}
					if (eqn == null) {
						eqn = string.Empty;
					}
					else {
						eqn = eqn.Trim();
					}
					// Elements that are neither a total nor an equation are copied with their
					// attributes unchanged.
					if (tots == string.Empty && eqn == string.Empty) {
						//we aren't the total or the equation
						if (!hBDef) {
							writer.WriteStartElement(reader.Name);
							writer.WriteAttributes(reader,false);
						}
					}
					else if (!hBDef) {
						writer.WriteStartElement(reader.Name);
						bool first = true;
						bool moneyZeroDecimalPlaces = false;
						bool RateTenDecimalPlaces = false;
						while (true) {
							bool bLoop = false;
							if (first) {
								bLoop = reader.MoveToFirstAttribute();
								first = false;
							}
							else {							
								bLoop = reader.MoveToNextAttribute();
							}
							if (!bLoop) {
								break;
							}
							// The flags are set as attributes are visited, so a Format attribute
							// after Value does not affect that Value. "rate" gives ten decimals
							// and takes precedence over "money" (two); otherwise zero decimals.
							if (reader.Name == "Format" && reader.Value != null) {
								moneyZeroDecimalPlaces  = reader.Value.ToLower().Contains("money");
								RateTenDecimalPlaces = reader.Value.ToLower().Contains("rate");
							}
							if (reader.Name != "Value") {
								writer.WriteAttributeString(reader.Name, reader.Value);
							}
							else {
								//do our calcs

								string strFormat = "";

								decimal foo = new decimal(0);
								// A total element writes "0" when its key was never collected.
								if (tots != string.Empty) {
									if (!dictTotals.ContainsKey(tots) ||
										dictTotals[tots] == null) {
										writer.WriteAttributeString(reader.Name, "0");
										continue;
									}
								
									try {
										if (dictTotals[tots] is decimal) {
											foo = (decimal)dictTotals[tots];
										}
										else if (dictTotals[tots] is int) {
											int num = (int)dictTotals[tots];
											foo = (decimal)num;
										}
										else {
											throw new Exception("Unexepected type for a calculation variable.");
										}
									}
									catch (Exception ex) {
										ex.ToString();
										throw;
									}
								}
								else {
									// The equation result is stored under the element's S key so
									// equations read later can use it.
									foo = Eqn(eqn, dictTotals);
									string total = reader.GetAttribute("S");
									if (total != null) {
										dictTotals[total] = foo;
									}
								}
								if (RateTenDecimalPlaces) {
									strFormat = foo.ToString("f10");
								}
								else if (moneyZeroDecimalPlaces) {
									strFormat = foo.ToString("f2");
								}
								else {
									strFormat = foo.ToString("f0");
								}

								writer.WriteAttributeString("Value", strFormat);
							}
						}
					}

					// An empty element produces no EndElement node, so it is closed here.
					if (isempty) {
						writer.WriteEndElement();
					}
					break;
				}
			}
			reader.Close();
			writer.Close();

			if (progressCallback != null) {
				progressCallback("Performing Calculations on Data", filelength, filelength);
			}

			// The original is deleted only after the temp file is fully written and closed, then
			// the temp file takes its name.
			if (File.Exists(xmlFile)) {
				File.Delete(xmlFile);
			}
			File.Move(xmlFile + ".tmp", xmlFile);
           
			return dictTotals;
			}
			finally {
				reader.Close();
				writer.Close();
			}

		}

		/// <summary>
		/// Counts keys whose value changed between two rounds. It relies on newhash holding every
		/// key of oldhash as a decimal, which IterateHashes ensures by building from oldhash's
		/// keys.
		/// </summary>
		private static int DiffHashes(Hashtable oldhash, Hashtable newhash) {
			int diffs = 0;
			foreach (string key in oldhash.Keys) {
				decimal oldvalObj = (decimal)oldhash[key];
				decimal newvalObj = (decimal)newhash[key];
				if (oldvalObj != newvalObj) {
					diffs ++;
				}
			}

			return diffs;
		}

		/// <summary>
		/// Performs one round: each key with a dependency list becomes its base amount from orig (0
		/// if absent) plus the previous round's values of the listed keys. Keys without a list are
		/// carried over, and listed keys missing from oldhash add nothing.
		/// </summary>
		private static Hashtable IterateHashes(Hashtable oldhash, Hashtable tots, Hashtable orig) {
			Hashtable newhash = new Hashtable();

			foreach(string totkey in oldhash.Keys) {
				Object foo = (Object)tots[totkey];
				if (foo == null) {
					newhash[totkey] = oldhash[totkey];
						continue;
				}

				ArrayList arr = (ArrayList)foo;
				decimal total = new decimal(0);
				if (orig.Contains(totkey)) {
					total = (decimal)orig[totkey];
				}
				foreach(string var in arr) {
					if (oldhash.Contains(var)) {
						total += (decimal)oldhash[var];
					}
				}
				newhash[totkey] = total;
			}
			return newhash;
		}

		/// <summary>
		/// Evaluates a postfix expression whose operands are separated by '~'. Example "A~B+2*"
		/// with A=3, B=4: A and B are pushed, '+' gives 7, 2 is pushed, '*' gives 14, and the
		/// single remaining value is returned. Names missing from vars are added to it as 0, which
		/// changes the caller's table.
		/// </summary>
		private static decimal Eqn(string eqn, Hashtable vars) {
			Stack s = new Stack();

			while (true) {
				if (eqn.Length == 0) {
					//this means that we shouldn't have any ops left on the op stack.
					//and only one value left on the var stack
					if (s.Count != 1) {
						throw new Exception("Stack wasn't right.");
					}
					return (decimal)s.Pop();
				}
				if (Op.IsOp(eqn[0])) {
					if (s.Count < 2) {
						throw new Exception("Not enough vars.");
					}
					decimal var1 = new decimal(0);
					decimal var2 = new decimal(0);
					object temp = s.Pop();
					object temp2 = s.Pop();
					try {
						if (temp is string) {
							if (!vars.Contains(temp)) {
								vars.Add(temp, new decimal(0));
								var1 = new decimal(0);
							}
							else {
								var1 = (decimal)vars[temp];
							}
						}
						else {
							var1 = (decimal)temp;
						}
					}
					catch (Exception e) {
						e.ToString();
						throw;
					}
					try { 
						if (temp2 is string) {
							if (!vars.Contains(temp2)) {
								vars.Add(temp2, new decimal(0));
								var2 = new decimal(0);
							}
							else {
								var2 = (decimal)vars[temp2];
							}
						} 
						else {
							var2 = (decimal)temp2;
						}
					}
					catch (Exception e) {
						e.ToString();
						throw;
					}
					Op o = new Op(eqn[0]);
					// The first value popped is the right operand, so "A~B-" computes A minus B.
					decimal result = o.Operate(var2, var1);
					s.Push(result);
					eqn = eqn.Substring(1);

				}
				else {
					object o = Tok(ref eqn);
					s.Push(o);
				}
			}

		}

		/// <summary>
		/// Reads characters up to the next operator or '~'. An operator is left at the head of eqn
		/// for Eqn to apply, while a '~' separator is dropped. Text that parses as a number in the
		/// invariant culture is returned as a decimal, anything else as a variable name.
		/// </summary>
		private static object Tok(ref string eqn) {
			StringBuilder sb = new StringBuilder();
			bool b = false;
			int i = 0;
			for (i = 0; i < eqn.Length; i++) {
				char c = eqn[i];
				if (Op.IsOp(c) || c == '~') {
					//we found the end of the string
					eqn = eqn.Substring(i);
					if (eqn[0] == '~') { 
						eqn = eqn.Substring(1);
					}
					b = true;
					break;
				}
				sb.Append(c);
			}
			// When no operator or separator ends the token, the whole remainder was consumed, so
			// eqn is emptied.
			if (!b && i == eqn.Length) {
				eqn = "";
			}
			double value = 0;
			if (double.TryParse(sb.ToString(), NumberStyles.Number, NumberFormatInfo.InvariantInfo, out value)) {
				return (decimal)value;
			}
			else {
				//assume the string is really just a string at this point
				return sb.ToString();
			}
	
		}

		#region operator
		/// <summary>
		/// Applies one operator to two decimals, with val1 as the earlier operand. '^' goes through
		/// double, '@' rounds val1 to val2 decimal places away from zero (2.345 @ 2 gives 2.35),
		/// and an unknown character returns val1 unchanged.
		/// </summary>
		private class Op {

			char c;
			public static bool IsOp(char c) {
				if (c == '+' || c == '*' || c == '/' || c == '-' || c == '%' || c == '^' || c == '@') {
					return true;
				}
				return false;
			}

			public Op(char c) {
				this.c = c;
			}

			public decimal Operate(decimal val1, decimal val2) {
				switch (c) {
					case '+':
						return val1 + val2;
					case '*':
						return val1 * val2;
					case '/':
						return val1 / val2;
					case '-':
						return val1 - val2;
					case '%':
						return val1 % val2;
					case '^':
						return (decimal)(Math.Pow((double)val1, (double)val2));
					case '@':
						return Math.Round(val1, (int) val2, MidpointRounding.AwayFromZero);
				}
				return val1;
			}
		}
		#endregion operator
	}

}
