using System; 
using System.IO; 
using System.Security;
using System.Security.Policy;
using System.Xml; 
using System.Xml.Xsl;
using System.Xml.XPath;


namespace SyveTix {
	/// <summary>
	/// Given a spec file and data file in XML format, merges using Xsl and returns resulting document.
	/// </summary>
	public class DataMerge {
		public static byte[] Merge(System.Xml.XmlReader specReader, string dataXml) { return Merge(specReader, dataXml, new byte[0]); }
		public static byte[] Merge(System.Xml.XmlReader specReader, string dataXml, byte[] suffix) {
			XslCompiledTransform transform = new XslCompiledTransform();
			Evidence ev = XmlSecureResolver.CreateEvidenceForUrl("http://www.vendor.example");
			PermissionSet perm = SecurityManager.ResolvePolicy(ev);
			XmlUrlResolver resolver = new XmlUrlResolver();
			XmlSecureResolver secureResolver = new XmlSecureResolver(resolver, perm);
			XsltSettings settings = new XsltSettings();
			settings.EnableDocumentFunction = false;
			settings.EnableScript = false;

			transform.Load(specReader, settings, secureResolver);

			XsltArgumentList param = new XsltArgumentList();
			XslMerge xslm = new XslMerge();
			param.AddExtensionObject("urn:objs", xslm);
			
			MemoryStream outStream = new MemoryStream();
			
			XPathDocument xpath;
			XmlTextReader dataReader = new XmlTextReader(dataXml);
			try {
				dataReader.XmlResolver = null;
				xpath = new XPathDocument(dataReader);
			} finally {
				dataReader.Close();
			}
			try {
				transform.Transform(xpath, param, outStream);
			} catch (Exception exc) {
				if (exc.Message.IndexOf("myFunc:isDa") != -1)
					throw new Exception("You did not fill in the NewHire date information correctly; New Hire calculations can not proceed.");
				else throw;
			}
			outStream.Write(suffix, 0, suffix.Length);

			outStream.Close();
			return outStream.ToArray();						
		}
		/// <summary>
		/// Performs Merge operation of two XML files into a third.
		/// </summary>
		/// <param name="specXml">Filename of XML doc holding instruction on file construction and transformation</param>
		/// <param name="dataXml">Filename of XML doc holding data to be merged into spec</param>
		/// <param name="mergedXml">Filename of resulting XML document after merge/transformation operation is performed</param>
		/// <returns>Filename of the merged document</returns>
		public static string Merge(String specXml, String dataXml, String mergedXml)
		{
			if (dataXml == null || mergedXml == null || specXml == null)
				throw (new ArgumentException("Arguments may not be null, unable to complete merge."));
			if (!File.Exists(specXml))
				throw new ArgumentException("specXML filename ("+specXml+") does not exist!");
			if (!File.Exists(dataXml))
				throw new ArgumentException("dataXML filename ("+dataXml+") does not exist!");
			
			byte[] b;

			try {
				XmlTextReader reader = new XmlTextReader(specXml);
				try {
					reader.XmlResolver = null;
					b = Merge(reader, dataXml);
				} finally {
					reader.Close();
				}

				FileStream fileInStream = new FileStream(mergedXml, FileMode.Create);
				try {
					fileInStream.Write(b, 0, b.Length);     
				} finally {
					fileInStream.Close();
				}
			} catch (Exception exc) { 
				throw;
			}
			
			return mergedXml;			
		} // Merge

		// version which merges into a file named by a random number between 0-999.
		public static string Merge(String specXml, String dataXml) {
			Random ra = new Random(DateTime.Now.Millisecond);
			string rs = ra.Next (1000) .ToString();
			return Merge (specXml, dataXml, rs);
		}


	} // CLASS DataMerge

} // NAMESPACE SyveTix
