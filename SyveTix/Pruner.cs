/*
 * Cuts a large XML data file down to the elements an XSL layout can reach. GetPathTree reads the
 * stylesheet as plain XML and builds a PathNode tree from the paths in its for-each, value-of and
 * if expressions. FilterXML then streams the data once, tracking which tree nodes the current
 * element may match, copying matched elements and skipping unmatched subtrees whole. Prune runs
 * both steps, first shrinking files over 100,000,000 bytes with SuperPrune.
 */
using System.IO;
using System.Collections;
using System.Text;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Cryptography;

namespace SyveTix
{
	/// <summary>
	///  Does some basic xsl pruning, takes an xsl file as input and outputs an xml pruned file.
	/// </summary>
	/// 
	
	#region PathNode Class
	// Class representing the data tree specified by the xsl template
	class PathNode : IComparable {
		public static StreamWriter sw;

		public Hashtable children = new Hashtable(); //Associates element name(array of PathNodes) with this set of PathNodes
		public PathNode parent;

		//element attributes
		public string name;
		/// <summary>
		/// Optional filter: the element matches only if attribute has exactly val; null matches any
		/// element of that name.
		/// </summary>
		public string attribute;
		public string val;

		public PathNode(string name, string attribute, string val) {
			this.name = name;
			this.attribute = attribute;
			this.val = val;
		}

		public PathNode(string name) {
			this.name = name;
			this.attribute = null;
			this.val = null;
		}

		private ArrayList GetKids(bool t) { //don't really need t...
			//return all children of this node, ignoring how we put em in.
			ArrayList kidz = new ArrayList();
			ArrayList kids = new ArrayList(children.Values);
			foreach (ArrayList a in kids) {
				kidz.AddRange(a);
			}
			return kidz;
		}

		public PathNode[] GetKids() {
			ArrayList kidz = GetKids(true);
			return (PathNode[])kidz.ToArray(typeof(PathNode));
		}

		//debug
		public void Print(int tab) {
			string s = new String(' ', tab);
			s += this.name;
			if (attribute != null)
				s += "["+attribute+"="+val+"]";
			if (sw != null) sw.WriteLine(s);
			foreach (PathNode n in this.GetKids())
				n.Print(tab+1);
		}

		public int CompareTo(object o) {
			PathNode p = (PathNode)o;
			if (name == p.name && attribute == p.attribute && val == p.val)
				return 0;
			return -1;

		}

		public override bool Equals(object o) {
			PathNode p = o as PathNode;
			if (p != null && name == p.name && attribute == p.attribute && val == p.val)
				return true;
			return false;
		}

		/// <summary>
		/// Hashes only name, which stays consistent with Equals because equal nodes share a name.
		/// </summary>
		public override int GetHashCode() {
			return name.GetHashCode();
		}

		/// <summary>
		/// Adds child under its name unless an equal node (same name, attribute and value) is
		/// already there. In that case the existing node is returned and child is discarded, and
		/// parent is set only on a newly added node. Callers continue from the returned node, so
		/// repeated paths in the stylesheet merge into one branch.
		/// </summary>
		public PathNode AddChild(PathNode child) {
			string name = child.name;
			if (!children.Contains(name))
				children[name] = new ArrayList();
			ArrayList childrenlist = (ArrayList)children[name];
			//Duplicate checking.
			foreach (PathNode pn in childrenlist) {
				if (pn.Equals(child)) {
					return pn;
				}
			}
			child.parent = this; //set .parent for the current node
			childrenlist.Add(child);
			return child; //children[name];
		}

		public override string ToString() {
			return this.name+"["+this.attribute+"="+this.val+"]";
		}
	}

	#endregion
	
	///////////////////////////////////////////////////////////////////////////
	public class Pruner
	{
		/// <summary>
		/// Given an xml file and an xsl data dictionary, output a pruned xml file.
		/// </summary>
		/// <param name="inxml">The xml file to be pruned to a smaller form.</param>
		/// <param name="inxsl">The 'dictionary' used in the transformation (defines nodes to be omitted.)</param>
		/// <param name="outxml">Resulting xml file</param>
		/// <param name="outxsl">Resulting xsl file</param>
		public static void Prune(string inxml, string inxsl, out string outxml, out string outxsl, ProgressDelegate progressCallback) {
			
			
			outxml = inxml;
			outxsl = inxsl;

			//Check for existance of the sources.
			if (!File.Exists(inxml) || !File.Exists(inxsl)) //report this error?
				throw new Exception("A necessary input file was non-existant; xml pruning could not occur.");

			// check for oversized files
			try {
			
			System.IO.FileInfo fInfo = new System.IO.FileInfo(inxml);
			// A failure in SuperPrune is swallowed and pruning continues with whichever paths were
			// set.
			if (fInfo.Length > 100000000) { //oversized file 100mb
			    inxsl = SuperPrune.Prune(inxsl, true);
			    inxml = SuperPrune.Prune(inxml, false);
			}
			
			} catch (Exception fboom) {
				fboom.ToString(); //nothing
			}

			PathNode treeroot;
			try {
				treeroot = GetPathTree(inxsl);

				if(progressCallback != null)
				{
					progressCallback("Merging Data", 1, 4);
				}
			} catch (Exception bh) {
				throw new Exception("Error while generating the magnetic media's path tree.  "+bh.Message);
			}

			
			string outdata = inxml;
			try {
				// Output goes beside the executing assembly, named after the input: payroll.xml
				// becomes payroll.xml.prn there.
				outdata = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\" + Path.GetFileName(inxml) + ".prn"; 
				FilterXML(treeroot, inxml, outdata);
				if(progressCallback != null)
				{
					progressCallback("Merging Data", 2, 4);
				}
			} catch (Exception gross) {
				throw new Exception("Error while pruning the source xml based on the magnetic media's path tree. "+gross.Message);
			}

			// On success outxml names the pruned file and outxsl the stylesheet actually used,
			// which may be SuperPrune's output.
			outxml = outdata;
			outxsl = inxsl;
		}

		private static void FilterXML(PathNode root, string inxml, string outxml) {
			//Prepare streams.
			XmlTextReader xtr = new XmlTextReader(inxml);
			xtr.XmlResolver = null;
			XmlTextWriter xtw = new XmlTextWriter(outxml, new UTF8Encoding(false));

			try {

				//put the root in the current location stack
				ArrayList curStack = new ArrayList();
				curStack.Add(root);
			
				//check that it's a valid magmedia.
				try {
					if (root.children["NewDataSet"] != null) {
						PathNode NDS = (PathNode)((ArrayList)root.children["NewDataSet"])[0];
						int ncnt = ((ArrayList)NDS.children["Company"]).Count;
					}
				} catch {}

				//Begin storing tree stack info.

				//Begin copying code
				while (xtr.Read()) { //==true
					//rest of the writing code.
					if (xtr.NodeType == XmlNodeType.Element) {
						string name = xtr.Name; //element name
					
						bool matched = false;
						ArrayList nextstack = new ArrayList();
						for (int i=0; i<curStack.Count; i++) {
							PathNode curnode = (PathNode)curStack[i];
							ArrayList pncl = (ArrayList)curnode.children[name];
							if (pncl != null) { //if not then this element name isn't a child of the current path node passed	
								//Try to match the path in this pn
								foreach (PathNode pn in pncl) {
									//handle the attribute aspect of the pn if it exists
									if (pn.attribute != null && pn.val != xtr.GetAttribute(pn.attribute))
										continue;
									//mismatch on the attribute eliminates it.
									nextstack.Add(pn);
									matched = true;
								}
							}
						}

						//now we have something matching this node in the list of PathNodes for the current element.
						if (matched) {
							CopyXML(xtr, xtw);
							// An empty element gets no end tag, so only a non-empty one moves the
							// stack down a level; otherwise the stack would end up one level too
							// deep.
							if (!xtr.IsEmptyElement) {
								curStack = nextstack;
							}
						} else {
							//if its not a match
							//we know this node didn't match, therefore, we need to ignore the rest of it
							ConsumeNode(xtr);
						}
					}
					else if (xtr.NodeType == XmlNodeType.EndElement) {
						
						// ConsumeNode stops on a skipped element's end tag and the next Read
						// passes it, so only end tags of copied elements arrive here. The stack
						// moves up one level: for each current node, its parent's same-name
						// siblings, every attribute variant, become candidates again, and at the
						// top ROOT itself is kept. Employees nodes are always added; other repeats
						// are added only when their count of distinct child names differs from the
						// first popped node's.
						ArrayList poppednodes = new ArrayList();
						//That property is getting to be a pain
						//We now need to pop off all of the kids in the xml heirarchy
						for (int i=0; i<curStack.Count; i++) {
							PathNode curpathnode = ((PathNode)curStack[i]).parent;
							PathNode matchparent = curpathnode.parent;
							if (matchparent == null) {
								poppednodes.Add(curpathnode);
								continue;
							}
							ArrayList siblings = (ArrayList)matchparent.children[curpathnode.name];

							foreach(PathNode sibling in siblings) {
								if (!poppednodes.Contains(sibling) || sibling.name == "Employees") {
									poppednodes.Add(sibling);
								}
								else {
                                    // add a duplicate only if its number of children differs from the first node
                                    if (poppednodes.Count > 0 && sibling.children.Count != ((PathNode)poppednodes[0]).children.Count)
                                        poppednodes.Add(sibling);
								}

							}
						}
						curStack = poppednodes;
						//Write.
						xtw.WriteEndElement();
					}
					else 
						CopyXML(xtr, xtw);
				}

				//done
				xtr.Close();
				xtw.Close();

			} catch (Exception a) {
				// Both streams are closed before the exception is rethrown unchanged, releasing
				// the partial output file.
				a.ToString();
				try { xtr.Close(); }catch {}
				try { xtw.Close(); }catch {}
				throw;
			}

		}

		/// <summary>
		/// Writes the reader's current node. An empty element is closed at once because the reader
		/// reports no end tag for it. Node types not listed, such as the XML declaration, document
		/// type and insignificant whitespace, are not written.
		/// </summary>
		public static void  CopyXML(XmlTextReader xtr, XmlTextWriter xtw) {
			switch (xtr.NodeType) {
				case XmlNodeType.Element:
					xtw.WriteStartElement(xtr.Name);
					xtw.WriteAttributes(xtr, true);
					if (xtr.IsEmptyElement)
						xtw.WriteEndElement();
					break;
				case XmlNodeType.CDATA:
					xtw.WriteCData(xtr.Value);
					break;
				case XmlNodeType.Comment:
					xtw.WriteComment(xtr.Value);
					break;
				case XmlNodeType.EndElement:
					xtw.WriteEndElement();
					break;
				case XmlNodeType.EntityReference:
					xtw.WriteEntityRef(xtr.Name);
					break;
				case XmlNodeType.ProcessingInstruction:
					xtw.WriteProcessingInstruction(xtr.Name, xtr.Value);
					break;
				case XmlNodeType.Text:
					xtw.WriteString(xtr.Value);
					break;
				case XmlNodeType.SignificantWhitespace:
					xtw.WriteString(xtr.Value);
					break;
				default:
					return;
			}
		}

		//These two a just text operations, dont need
		//a <<PATHNODE tree
        private static void ConsumeNode(XmlTextReader xtr) { //skip past the current node
			// Skips to the end tag matching the current element and stops on it; an
			// empty element has no end tag, so the reader stays put.
			if (xtr.IsEmptyElement) //no kids
				return;
			string namr = xtr.Name;
			int startDepth = xtr.Depth;
			while(xtr.Read()) {
				if (xtr.NodeType == XmlNodeType.EndElement && xtr.Name == namr && xtr.Depth == startDepth)
					break;
			}
		}

		/// <summary>
		/// A for-each start pushes the current node and walks its select path downward, adding
		/// nodes, and its end tag pops back. value-of and if expressions add branches below the
		/// current node through PathVal, and hold restores the position after each one because
		/// PathVal moves cur.
		/// </summary>
		private static PathNode GetPathTree(string inxsl) {
			Stack nstack = new Stack();

			XmlTextReader xtr = new XmlTextReader(inxsl);
			xtr.XmlResolver = null;
			try {
				PathNode root = new PathNode("ROOT");
				PathNode cur = root;
				while (xtr.Read()) {
					if (xtr.NodeType == XmlNodeType.EndElement && xtr.Name.StartsWith("xsl:for-each")) {
						cur = (PathNode)nstack.Pop();
					}

					if (xtr.NodeType != XmlNodeType.Element)
						continue; //ignore others

					if (xtr.Name.StartsWith("xsl:for-each")) {
						nstack.Push(cur);
						string str = xtr.GetAttribute("select");
						foreach (string sel in str.Split("/".ToCharArray())) {
							if (sel == "..")
								cur = cur.parent;
							else {

								int hit = -1;
								string orig = null;
								hit = sel.IndexOf(" and");
								if (hit != -1)
									orig = " and";

								if (hit == -1) {
									hit = sel.IndexOf(" or");

									if (hit != -1)
										orig = " or";
								}

								string[] Splits = {sel};
								// One and or or inside a step makes alternatives: Form[@Type='W2'
								// and @State='CA'] splits into Form[@Type='W2' and
								// Form[@State='CA']. Both are added under the same node, and cur
								// ends on the last.
								if (hit != -1) {
									string temp = sel.Replace(orig, "~");
									Splits = temp.Split("~".ToCharArray());
									string path = Splits[0].Split("[".ToCharArray())[0]; //the name of the element
									Splits[1] = path+"["+Splits[1].Trim();
								}

								PathNode ender = cur;
								foreach (string a in Splits) {
								
									cur = ender;
									cur = cur.AddChild(GetNodeFromPath(a));
								}
							}
						}
					}
					else if (xtr.Name.StartsWith("xsl:value-of") || xtr.Name.StartsWith("xsl:if")) {
						PathNode hold = cur;

						//preprocessing - tease apart a blend of myFunc, sum functions etc.
						string val = null;
						bool iftest=false;
						if (xtr.Name.StartsWith("xsl:if"))
							iftest = true;

						if (iftest)
							val = xtr.GetAttribute("test");
						else
							val = xtr.GetAttribute("select").Replace("sum", "").Replace("count", "");

						// Each or/and operand is taken in turn, and only operands mentioning
						// SuperPrune.valmap are used. The !=, < and > operators are turned into
						// one separator, so in a two-sided comparison each side can be cut just
						// after its /@ step naming valmap and passed to PathVal. The last operand
						// goes to PathVal whole.
						if (val.IndexOf(" or") != -1 || val.IndexOf(" and") != -1) {
							//Do some checking to find out if we've omitted any paths
							//do a split on this o-r or a-n
							//parse the first string as usual, and the second 
							//as usual. Path requirements will take care of themselves.
							//as we follow the path the data must exist, so we will know which node to match exactly.

							string val_c = val;
							while(true) { //unrolled recursion - til all orands are isolated and tested for path existence
								int hitor = val_c.IndexOf(" or");
								int hitand = val_c.IndexOf(" and");
								string oar = " or";

								if (hitor == -1 && hitand == -1) {
									//nomore'
									PathVal(val_c, ref cur);
									cur = hold;
									break;
								}

								// The split is made at whichever of or and and comes first, and
								// oar holds that operator so the remainder starts after it.
								if (hitor == -1 || (hitor > hitand && hitand != -1)) {
									hitor = hitand;
									oar = " and";
								}
								
								val = val_c.Substring(0, hitor);
								val_c = val_c.Substring(hitor+oar.Length);
								val = val.Trim();
								
								if (val.IndexOf(SuperPrune.valmap) != -1) { //mapped vals are what we are looking for
									//get only the paths that involve the mapped values
									val = val.Replace("!=", ">").Replace("<", ">");
									string[] preeqs = val.Split(">".ToCharArray()); //only < elements have a chance
									if (preeqs.Length == 2) {
										string valmapmod = "@"+SuperPrune.valmap;
										if (preeqs[0].IndexOf(valmapmod) != -1) {
											val = preeqs[0].Substring(0, preeqs[0].IndexOf("/"+valmapmod)+1+valmapmod.Length).Trim();
											PathVal(val, ref cur);
											cur = hold;
										}
										if (preeqs[1].IndexOf(valmapmod) != -1) {
											val = preeqs[1].Substring(0, preeqs[1].IndexOf("/"+valmapmod)+1+valmapmod.Length).Trim();
											PathVal(val, ref cur);
											cur = hold;
										}
									}
								}
							}
						}
						else {
							//take care of some exceptions of the type "myFunc(blahblah)"
							//and of the type "count(blah)"
							
							if (val.IndexOf("myFunc") != -1)
								val = val.Split("()".ToCharArray())[1];
							// Only the text inside the first parentheses is kept, so
							// myFunc(Company/Name) becomes Company/Name, and sum(Emp/@X), already
							// stripped of sum, becomes Emp/@X.
							if (val.IndexOf("(") != -1 && val.IndexOf(")") != -1)
								val = val.Split("()".ToCharArray())[1];

							//for the if for now ignore the functions and just store
							//everything in the brackets
							if (iftest && val.IndexOf(",") != -1) {
								// A comma in an if test marks a second argument, which gets its
								// own path, as do the right-hand sides of + and != below.
								string val2 = val.Split(",".ToCharArray())[1];
								val = val.Split(",".ToCharArray())[0];
								PathVal(val2, ref cur);
								cur = hold;
							}

							//Handle plus signs to get at elements following the plus
							if (val.IndexOf("+") != -1) {
								string val2 = val.Substring(val.IndexOf("+")+1);
								val = val.Substring(0, val.IndexOf("+"));
								PathVal(val2, ref cur);
								cur = hold;
							}

							//Handle does not equal
							if (val.IndexOf("!=") != -1) {
								string val2 = val.Substring(val.IndexOf("!=")+2);
								val = val.Substring(0, val.IndexOf("!="));
								PathVal(val2, ref cur);
								cur = hold;
							}
							PathVal(val, ref cur);
							cur = hold;
						}
					}
				}
				xtr.Close();
				return root;
			} catch (Exception a) {
				a.ToString();
				try { xtr.Close(); }catch (Exception ) {}
				throw;
			}
			
		}


		/* Composes a tree based on path information passed */
		private static void PathVal(string sel, ref PathNode cur) {
			// Only paths mentioning SuperPrune.valmap change the tree. Each / step is trimmed: ..
			// climbs, the @valmap attribute step ends the walk, and any other step is added below
			// cur. cur is passed by ref, so the caller sees where the walk ended and must restore
			// it.
			if (sel.IndexOf(SuperPrune.valmap) == -1) return; //I don't care if forms have values at this point - GSFORMS has to stay!
			foreach (string s in sel.Split("/".ToCharArray())) {
				string pre = s.Trim();
				if (pre == "..")
					cur = cur.parent;
					
				//The attribute should have no effect from this point onward
				else if (pre.StartsWith("@"+SuperPrune.valmap))
					return;

				else { //a path element, inead to create it if we must
					cur = cur.AddChild(GetNodeFromPath(pre));
				}
			}
			return;
		}
	
		/* Parses an element path into a single PathNode. */
		private static PathNode GetNodeFromPath(string path) {
			//any attribs?
			int attribhit = path.IndexOf("[@");
			string attrib = null, val = null;
			string node = path;
			if (attribhit != -1) {
				attrib = path.Split("@=".ToCharArray())[1];
				val = path.Split("'".ToCharArray())[1];
				node = path.Substring(0,attribhit);
			}
			return new PathNode(node, attrib, val);
		}

	}
}
