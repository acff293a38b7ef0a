/*
 * Turns sections of a streamed XML document into side files in an output directory. Each
 * PreProcessor subclass inspects the element the shared XmlTextReader is on and returns without
 * reading if that element is not its concern. Otherwise it reads through the section itself, so
 * the reader ends on a node it has not handled. The results are copied XML, transmittal and label
 * HTML, filing options and extracted records; squashed sections produce nothing.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace SyveTix
{
	public abstract class PreProcessor {

		public abstract void PreProcess(XmlTextReader xtr);

		/// <summary>
		/// Writes the trimmed Value attribute of each element in a run, plus a newline when
		/// WriteLine is "True"; a blank or missing Value writes nothing, and the start element
		/// counts too. The run ends at an end tag named parentname, compared with case, or, when
		/// nodestart is set, before the first element whose name lacks that prefix, compared
		/// without case. Example: &lt;A Value=" x " WriteLine="True"/&gt; writes x and a newline.
		/// </summary>
		public static void VanillaProcess(XmlTextReader xtr, string nodestart, string parentname, StreamWriter sw) {
			while (true) {
				//drop info if we're out of the parent node (e.g. <forms>
				if (xtr.Name == parentname && xtr.NodeType == XmlNodeType.EndElement) break;
				//drop unrecognized if specified
				if (xtr.NodeType != XmlNodeType.Element) { //processed enough for text
					xtr.Read();
					continue;
				}
				if (nodestart != null && !xtr.Name.ToLower().StartsWith(nodestart.ToLower())) { //skip
					break;
				}
				//Recognized, process
				bool lastnode = nodestart == null && xtr.Name == parentname && xtr.IsEmptyElement;

				bool writelines = false;
				string t = xtr.GetAttribute("WriteLine");
				if (t!= null && t == "True")
					writelines = true;
				string s = xtr.GetAttribute("Value");
				if (s == null || s.Trim() == "") {
					//then move on
					xtr.Read();
					if (lastnode) return;
					continue;
				}
				sw.Write(s.Trim());
				if (writelines)
					sw.WriteLine();
				xtr.Read();
				if (lastnode) return;
			}
			// Only an end tag is stepped past; an element that ended the run stays under the
			// reader for the caller.
			if (xtr.NodeType == XmlNodeType.EndElement)
				xtr.Read();
		}
	}

	/* Transmittal template processing classes */
	public class ClonePreProcessor : PreProcessor {
		private string outdir;

		public ClonePreProcessor(string outdir) {
			this.outdir = outdir;
		}

		/// <summary>
		/// Copies a Clone="True" element to the file named by its FileName attribute, with a line
		/// break before each element. A name over five characters yields a five-character prefix,
		/// and copying stops before the first element lacking it, ignoring case: under LabelSet, a
		/// LabelLine child is copied but an Address child ends the clone and stays under the
		/// reader. Otherwise copying runs through the element's own end tag.
		/// </summary>
		public override void PreProcess(XmlTextReader xtr) {
			if (xtr.GetAttribute("Clone") != "True") return;

			string parentname = xtr.Name;
			string prefix = null;
			if (xtr.Name.Length > 5)
				prefix = xtr.Name.Substring(0, 5);

			XmlTextWriter xtw = new XmlTextWriter(PathInsideDir(outdir+"\\", xtr.GetAttribute("FileName")), Encoding.ASCII);
			bool done = false;
			do {
				if (xtr.Name == parentname && (xtr.NodeType == XmlNodeType.EndElement || xtr.IsEmptyElement))
					done = true;
				if (xtr.NodeType == XmlNodeType.Element) {
					xtw.WriteRaw("\r\n");
					//stop at the first element that no longer shares the prefix
					if (prefix != null && !xtr.Name.ToLower().StartsWith(prefix.ToLower()))
						break;
				}
				Pruner.CopyXML(xtr, xtw);
				xtr.Read();
			} while (!done);
			xtw.Close();
		}

		/// <summary>
		/// Throws unless name resolves strictly inside dir, ignoring case. Example: dir C:\out\
		/// with name ..\x.xml resolves to C:\x.xml, which lacks the C:\out\ prefix; a name
		/// resolving to the directory itself fails the length test.
		/// </summary>
		private static string PathInsideDir(string dir, string name) {
			string basePath = Path.GetFullPath(dir);
			if (!basePath.EndsWith("\\")) basePath += "\\";
			string full = Path.GetFullPath(dir + name);
			if (full.Length <= basePath.Length || !full.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
				throw new Exception("The output file name \"" + name + "\" does not lie within the output directory.");
			return full;
		}
	}

	public class FormsPreProcessor : PreProcessor {
		private string outdir;

		public FormsPreProcessor(string outdir) {
            // Get an absolute path if it isn't already
		    try {
                // Keeps only the directory portion, so C:\data\run\input.xml gives C:\data\run and
                // a path ending in a backslash keeps the folder it names; if this throws, outdir
                // stays as passed.
                outdir = Path.GetDirectoryName(outdir);
		    }
            catch ( Exception ) { /* Swallow exceptions, it just means it was already absolute */ }

            // make sure it ends in a slash
			if (!outdir.EndsWith("\\")) outdir+="\\";

            // Assign it to our object
			this.outdir = outdir;		
		}
		
		/// <summary>
		/// Handles a non-empty AdditionalForms or TransmittalLetter element. Children are sorted
		/// into .aff fragments, and FilingOptions goes into its own XML file. The fragments are
		/// then stitched into transmittal.html after a fixed header, and the reader ends past the
		/// section's closing tag.
		/// </summary>
		public override void PreProcess(XmlTextReader xtr) {
			if (!(xtr.Name == "AdditionalForms" || xtr.Name == "TransmittalLetter") || xtr.IsEmptyElement) return;
			
            // Delete the transmittal.html file if it exists
            try { File.Delete(outdir+"trasmittal.html"); } catch { }
			StreamWriter sw = null;

			//Put the transmittal header in the temp file.
			try {
				sw = new StreamWriter(outdir+"transmittal.html");
				sw.WriteLine("<font size=\"2.5\" color=\"black\">");
			} catch(Exception bub) {
                bub.ToString();
				throw new Exception("There was a problem while processing the data to make the transmittal form.  A temporary file could not be created.");
			}
			//Put the transmittal header in the temp file.
			sw.WriteLine("<h3>Magnetic Media Transmittal Forms</h3>");
			sw.WriteLine("Reporting agencies often require transmittal forms which must be sent along with the diskette.  If your reporting agency requires these forms, they will be listed below.  Please print and fill out the forms using the information found under the Transmittal Information section.<br><br>");

            /*
             * These code blocks basically unwraps the XML structure sent to us from
             * the server into noninformative HTML forms to be shown to the end user.
             * It takes the xml structure and strips away the XML branding but keeps 
             * the data intact.
             */
			
			//AdditionalForms: Placed data in the seperate files if they exist.
			#region AdditionalForms
			bool formspresent = false;
			// Array order is page order, and index 1 gets the Transmittal Information heading when
			// that fragment exists. Only the forms fragment is cleared first because Form sections
			// append to it; the others are overwritten when their section appears.
			string[] sep_files = {"AdditionalForms.aff", "SubmitterInformation.aff", "AgencyInformation.aff", "ProvidedBy.aff"};

			//Check if file exists here and delete it.
			if (File.Exists(outdir+sep_files[0]))
				File.Delete(outdir+sep_files[0]);

			while (!((xtr.Name == "AdditionalForms" || xtr.Name == "TransmittalLetter") && xtr.NodeType == XmlNodeType.EndElement)) {
				if (xtr.NodeType != XmlNodeType.Element) { //processed enough for text
					xtr.Read();
					continue;
				}

				// Copies the subsection's elements with their attributes under a bare
				// FilingOptions root. An element whose name starts with EFile, other than EFile
				// itself, instead becomes an attribute holding its Value on the element open at
				// that point, and its end tag is dropped. Example: <EFile On="Y"><EFileType
				// Value="A"/></EFile> becomes <EFile On="Y" EFileType="A" />.
				if (xtr.Name == "FilingOptions") { //Handled separately - consumed later.  This section writes the xml
					try { File.Delete(outdir + "\\FilingOptions.xml"); } catch { }
					XmlTextWriter xtw = new XmlTextWriter(outdir+"FilingOptions.xml", Encoding.ASCII);
					xtw.WriteStartElement("FilingOptions");
					if (!xtr.IsEmptyElement)
						xtr.Read();
					while(!((xtr.NodeType == XmlNodeType.EndElement || xtr.IsEmptyElement) && xtr.Name == "FilingOptions")) {
						if (xtr.NodeType == XmlNodeType.Element && !xtr.Name.StartsWith("EFile")) {
							xtw.WriteStartElement(xtr.Name);
							xtw.WriteAttributes(xtr, true);
							if (xtr.IsEmptyElement)
								xtw.WriteEndElement();
						}
						if (xtr.NodeType == XmlNodeType.EndElement) {
							if (!xtr.Name.StartsWith("EFile") || xtr.Name == "EFile")
								xtw.WriteEndElement();
						}
						if (xtr.NodeType == XmlNodeType.Element && xtr.Name.StartsWith("EFile")) {
							if (xtr.Name == "EFile") {
								xtw.WriteStartElement("EFile");
								xtw.WriteAttributes(xtr, true);
								if (xtr.IsEmptyElement)
									xtw.WriteEndElement();
							}
							else
								xtw.WriteAttributeString(xtr.Name, xtr.GetAttribute("Value"));
						}
						xtr.Read();
					}
					xtw.Close();
				}

				// Each Form appends to the forms fragment, and the request heading is written once
				// per call, before the first form. Values of children named Form-something, such
				// as FormName, go one per line, and two blank lines follow each form, even an
				// empty one.
				if (xtr.Name == "Form" && xtr.NodeType != XmlNodeType.EndElement) {
					StreamWriter fw = new StreamWriter(outdir+sep_files[0], true); //additional forms
					if (!formspresent) {
						fw.WriteLine("<br><br><b>The following forms are requested by your filing agency:</b>");
						formspresent = true;
					}
					while (!(xtr.Name == "Form" && xtr.NodeType == XmlNodeType.EndElement)) {
						if (xtr.Name == "Form" && xtr.IsEmptyElement) //if empty no need for extraneous newline
							break;
						if (xtr.Name.StartsWith("Form") && xtr.Name != "Form" && xtr.NodeType == XmlNodeType.Element) {
							fw.WriteLine(xtr.GetAttribute("Value"));
						}
						xtr.Read();
					}
					fw.WriteLine();
					fw.WriteLine();
					fw.Close();
				}
				// Each info section overwrites its own fragment with a heading and its Value text;
				// VanillaProcess leaves the reader past the closing tag, hence continue instead of
				// another Read.
				if (xtr.Name == "SubInfo" && xtr.NodeType != XmlNodeType.EndElement) { //Handled separately - consumed later
					StreamWriter fw = new StreamWriter(outdir+sep_files[1], false);
					fw.WriteLine("<br><br><strong>Submitter Information:</strong>");
					VanillaProcess(xtr, null, "SubInfo", fw);
					fw.Close();
					continue;
				}
				if (xtr.Name == "SyvetixInfo" && xtr.NodeType != XmlNodeType.EndElement) { //Handled separately - consumed later
					StreamWriter fw = new StreamWriter(outdir+sep_files[3], false);
					fw.WriteLine("<br><strong>This electronic media was created by a program provided by: </strong>");
					VanillaProcess(xtr, null, "SyvetixInfo", fw);
					fw.Close();
					continue;
				}
				if (xtr.Name == "AgencyInfo" && xtr.NodeType != XmlNodeType.EndElement) { //Handled separately - consumed later
					StreamWriter fw = new StreamWriter(outdir+sep_files[2], false);
					fw.WriteLine("<strong>The agency to which this electronic media should be reported is:</strong>");
					VanillaProcess(xtr, null, "AgencyInfo", fw);
					fw.Close();
					continue;
				}
				xtr.Read();
			}
			if (xtr.NodeType == XmlNodeType.EndElement)
				xtr.Read(); //move to the next node
			#endregion
			
			//Put all the additional files in the html file.
			for (int i=0; i<sep_files.Length; i++) {
				string s = sep_files[i];
				if (File.Exists(outdir+s)) {
					if (i == 1)
						sw.WriteLine("<h3>Transmittal Information</h3>");
					// Leading and trailing runs of <br> or <br /> plus whitespace are stripped, so
					// a fragment beginning <br><br><strong> starts at <strong>. The fixed <br><br>
					// written after each fragment then gives even spacing.
					string text = null;
					using (StreamReader sr = new StreamReader(outdir+s))
						text = sr.ReadToEnd();
					//remove starting and ending <br> as well as whitespace
					//for speed, not accuracy, we are not looking for a preceding
					//whitespace at the beginning of a tag or an ending whitespace at
					//the end of the tag.
					text = System.Text.RegularExpressions.Regex.Replace(text, @"^(<br(\s/)?>\s*)*",
						String.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
					text = System.Text.RegularExpressions.Regex.Replace(text, @"(<br(\s/)?>\s*)*$",
						String.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
					sw.WriteLine(text);
					sw.WriteLine("<br><br>");
				}
			}
			try {
			sw.WriteLine("</font>");
			sw.Close();		
			}catch {}
		}
	}

	public class LabelPreProcessor : PreProcessor {
		private string outdir;

		public LabelPreProcessor(string outdir) {
            // Get an absolute path if it isn't already
            try
            {
                outdir = Path.GetDirectoryName(outdir);
            }
            catch (Exception) { /* Swallow exceptions, it just means it was already absolute */ }

            // make sure it ends in a slash
            if (!outdir.EndsWith("\\")) outdir += "\\";

            // Assign it to our object
            this.outdir = outdir;
        }
		
		/// <summary>
		/// Acts on any element whose name starts with label, ignoring case, and writes the Value
		/// text of label-prefixed elements into label.html inside a font tag. label.tmp then copies
		/// that file as text: it skips the first line and any line with &lt;font or &lt;body, turns
		/// &lt;br&gt; into a line break and removes closing body and font tags. Example: Acme
		/// Corp&lt;br&gt; becomes Acme Corp, because Trim removes the break added at the end.
		/// </summary>
		public override void PreProcess(XmlTextReader xtr) {
			if (!(xtr.Name.ToLower().StartsWith("label"))) return;
			string sectionname = xtr.Name;
            // Delete any existing files first
			try { 
			File.Delete("label.html");
			File.Delete("label.tmp");
			} catch {}
			StreamWriter sw = null;
			//Put the transmittal header in the temp file.
			try {
				sw = new StreamWriter(outdir+"label.html", false);
				sw.WriteLine("<font size=\"2\" color=\"black\">");
			} catch(Exception bub) {
                bub.ToString();
				throw new Exception("There was a problem while processing the data to make the label.  A temporary file could not be created.");
			}
			VanillaProcess(xtr, "Label", "Label", sw);
			if (xtr.NodeType == XmlNodeType.EndElement && xtr.Name == sectionname)
				xtr.Read();
			sw.WriteLine("</font>");
			sw.Close();
			//Make the .tmp file so that extraneous spaces and html will be removed.
			try {
				StreamReader sr = new StreamReader(outdir+"label.html");
				StreamWriter tsw = new StreamWriter(outdir+"label.tmp");
				sr.ReadLine();
				string text = null;
				while((text = sr.ReadLine()) != null) {
					if (text.IndexOf("<font") == -1 && text.IndexOf("<body") == -1) {
						text = text.Replace("<br>", "\n").Trim();
						text = text.Replace("</body>", "");
						text = text.Replace("</font>", "");
						tsw.WriteLine(text);
					}
				}
				tsw.WriteLine(text);
 
				sr.Close();
				tsw.Close();
			}catch{} //if label file cant be written then don't bother.
			return;
		}
	}

	public class ExtractPreProcessor : PreProcessor {
		private string name;
		private string outdir;
		/// <summary>
		/// Static, so the first extraction while it is false truncates TransmittalForms.dat, and
		/// every later one, from any instance, appends to it.
		/// </summary>
		public static bool doneyet = false;

		public ExtractPreProcessor(string name, string outdir) {
			this.name = name.ToLower().Trim();
			this.outdir = outdir+"\\";
		}
		
		/// <summary>
		/// Acts on elements whose lowercased name starts with name, except an empty element of
		/// exactly that name. The section is rewritten to tempxml.xml in the working directory as
		/// one element carrying IsRecord="True" instead of its own attributes. Every later node is
		/// copied, up to and including an end tag equal to name, ignoring case. That file and an
		/// output path built from DefineVals inside outdir then go to Extractor.WriteMagMedia.
		/// </summary>
		public override void PreProcess(XmlTextReader xtr) {
			if (!xtr.Name.ToLower().StartsWith(name)) return;
			if (xtr.Name.ToLower().Trim() == name && xtr.IsEmptyElement) return;
			//magmedia has a convienient attribute that we will have to use
			//for output.
			string fname = xtr.GetAttribute("DefineVals");
			string vname = xtr.GetAttribute("DefineNames");
			string currfilename = "tempxml.xml";

            StreamWriter namemap;
			if (!doneyet) {
				namemap = new StreamWriter(outdir+"TransmittalForms.dat");
				doneyet = true;
			}
			else 
				namemap = new StreamWriter(outdir+"TransmittalForms.dat", true);
			// One tab-separated line per extraction: the DefineNames value, then the DefineVals
			// file name.
			namemap.WriteLine(xtr.GetAttribute("DefineNames")+"\t"+fname);
			FileStream fs = new FileStream(currfilename, FileMode.Create);
			XmlTextWriter xtw = new XmlTextWriter(fs, Encoding.ASCII);
			xtw.WriteStartElement(xtr.Name);
			xtw.WriteAttributeString("IsRecord","True");

			// Reading before copying keeps the start element, already written with IsRecord, from
			// being copied twice.
			while (!(xtr.NodeType == XmlNodeType.EndElement && xtr.Name.ToLower().Trim() == name)) {
				xtr.Read();
				//control branches, element branches, text branches.
				Pruner.CopyXML(xtr, xtw);
			}
			xtr.Read(); //gets us out of main processing loop.

			//Do the extraction.
			xtw.Close(); fs.Close(); namemap.Close();
			// The path check is inside this try, so a DefineVals name outside outdir, like any
			// extraction failure, skips this record silently.
			try {
				Extractor.WriteMagMedia(currfilename, PathInsideDir(outdir, fname), "logfile.dat",
					new ProgressDelegate(this.NoProgress));
			} catch (Exception buh) {buh.ToString();
			}
		}
		public void NoProgress(string s, long i, long j) {}

		private static string PathInsideDir(string dir, string name) {
			string basePath = Path.GetFullPath(dir);
			if (!basePath.EndsWith("\\")) basePath += "\\";
			string full = Path.GetFullPath(dir + name);
			if (full.Length <= basePath.Length || !full.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
				throw new Exception("The output file name \"" + name + "\" does not lie within the output directory.");
			return full;
		}
	}

	public class SquashPreProcessor : PreProcessor {
		private string name;

		public SquashPreProcessor(string name) {
			this.name = name.ToLower().Trim();
		}
		
		/// <summary>
		/// Drops a section by reading from an element whose name starts with name to the end tag
		/// equal to name, ignoring case, and one node beyond, writing nothing. An empty element of
		/// exactly that name is left untouched, since it has no end tag to find.
		/// </summary>
		public override void PreProcess(XmlTextReader xtr) {
			if (!xtr.Name.ToLower().StartsWith(name)) return;

			if (xtr.Name.ToLower().Trim() == name && xtr.IsEmptyElement) return;

			//loop gets us out of the quasi-recursive processes (this will not be in main loop
			//see pruning code.)
			while (!(xtr.NodeType == XmlNodeType.EndElement && xtr.Name.ToLower().Trim() == name)) {
				xtr.Read();
			}
			xtr.Read(); //gets us out of main processing loop.
		}
	}

}
