using System;
using System.IO;
using System.Collections;
using System.Threading;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Security;
using System.Security.Cryptography;
using System.Xml.Serialization;

using intdll.com.syvetix.www;

namespace SyveTix
{
	public class InternalDll : IMagNet
	{
		//Used for validation logging
		StreamWriter sw;

		/// <summary>
		/// This is for logging purposes.
		/// </summary>
		int voyspecid = -1;
		
		/// <summary>
		/// This is for logging purposes.
		/// </summary>
		bool voyadvanced = true; 
		
		/// <summary>
		/// This is for logging purposes.
		/// </summary>
		string voyfirstline = String.Empty; 
		
		/// <summary>
		/// This is for logging purposes.
		/// </summary>
		decimal voytotalemps = -1; 

		/// <summary>
		/// This is for logging purposes.
		/// </summary>
		string voycompname = String.Empty; 
		
		/// <summary>
		/// This is for logging purposes.
		/// </summary>
		string voyactcompname = String.Empty; 
		
		/// <summary>
		/// This is for logging purposes.
		/// </summary>
		string voyactrepdate = String.Empty; 
		
		/// <summary>
		/// This is for logging purposes
		/// </summary>
		string voyregkey = String.Empty;
		
		/// <summary>
		/// This is for logging purposes
		/// </summary>
		bool voysucceed = true;
		
		/// <summary>
		/// This is for logging purposes.
		/// </summary>
		bool voyonline = true;

		/// <summary>
		/// This is for logging purposes
		/// </summary>
		bool voyfrommerged = true; 
		
		public InternalDll ()
		{
			voyfrommerged = true;
		}

		/// <summary>
		/// GetAvailableSpecsOffline
		/// </summary>
		/// <param name="regkey">registration key</param>
		/// <param name="compname">companyname</param>
		/// <param name="archpath">Location of archive file</param>
		/// <returns></returns>
		public override ArrayList GetAvailableSpecsOffline (string regkey, string compname, string archpath, string packname)
		{
			voyadvanced = false;

			try
			{
				int packnamenum = Int32.Parse ( packname );
			}
			catch ( Exception e )
			{
				throw new Exception ("You do not have the latest version of the chunk files for your product.  Please contact technical support.");
			}

			ArrayList specs = new ArrayList();

			//validate key before letting specs available
			RegistrationValidator validator = new RegistrationValidator();
			try
			{
				validator.Validate ( compname, regkey, Int32.Parse ( packname ) );
			}
			catch( SecurityException sex )
			{
				// Re-throw
				throw;
			}
			catch( Exception ex )
			{
				ex.ToString ();
				throw new Exception ("There was an unexpected error while attempting to authorize you in offline mode.  Please make sure you entered the information correctly.");
			}

			//Decrypt archive file
			byte[] key =
				System.Text.Encoding.ASCII.GetBytes (regkey.Substring (0,8) );

			byte[] iv = 
				System.Text.Encoding.ASCII.GetBytes (regkey.Substring (8,8) );

			DESCryptoServiceProvider cryptoProv = new DESCryptoServiceProvider();
			ICryptoTransform decryptor = cryptoProv.CreateDecryptor (key, iv);

			//Decrypt the archive file
			FileStream archiveInStream = null;
			CryptoStream cryptoStream = null;
			FileStream ss = null;
			try
			{
				archiveInStream = new FileStream (
					archpath, FileMode.Open, FileAccess.Read);

				cryptoStream = new CryptoStream (archiveInStream,
					decryptor, CryptoStreamMode.Read);

				char [] data = new char[archiveInStream.Length];

				StreamReader cryptoStreamReader = 
					new StreamReader (cryptoStream);

				int numRead = cryptoStreamReader.Read (
					data, 0, data.Length);

				cryptoStream.Close ();


				FileStream fs = new FileStream ("resource.tmp", FileMode.Create);
				
				byte[] tmpb = System.Text.Encoding.ASCII.GetBytes( data );
				fs.Write ( tmpb, 0, numRead );
				fs.Close ();

				//Deserialize available specs
				ss = new FileStream ("resource.tmp", FileMode.Open);
				XmlSerializer deserializer = new XmlSerializer
					(typeof (ArrayList));
				object savedObject = deserializer.Deserialize (ss);
				ss.Close ();

				if ( File.Exists ( "resource.tmp" ) ) 
				{
					File.Delete ( "resource.tmp" );
				}
				
				ArrayList readArray = (ArrayList)savedObject;
				//the available specs are even indexes
				for (int i = 0; i < readArray.Count; i += 2)
				{
					SpecType spec = new SpecType ((string)readArray[i]);
					specs.Add (spec);
				}
			}
			catch ( SecurityException sex )
			{
				throw new Exception("Error decrypting the archive file.  You may " +
					"not have entered your registration information successfully " +
					"or be authorized to use this archive file.");
			}
			catch ( CryptographicException sex )
			{
				throw new Exception("Error decrypting the archive file.  You may " +
					"not have entered your registration information successfully " + 
					"or be authorized to use this archive file.");
			}
			catch (Exception e)
			{
				e.ToString();

				throw new Exception("Error decrypting the archive file.");
			}
			finally
			{
				if ( ss != null )
					ss.Close ();
				if ( cryptoStream != null )
				{
					try { cryptoStream.Close (); } catch (Exception) {}
				}
				if ( archiveInStream != null )
					archiveInStream.Close ();
				if ( File.Exists ( "resource.tmp" ) )
				{
					try { File.Delete ( "resource.tmp" ); } catch (Exception) {}
				}
			}

			return specs;
		}

		/// <summary>
		/// GetAvailableSpecs
		/// </summary>
		/// <param name="regKey">registration key</param>
		/// <param name="compName">company name</param>
		/// <param name="packname"></param>
		/// <returns></returns>
		public override ArrayList GetAvailableSpecs(string regKey, string compName, string packname)
		{
			voyadvanced = false;

			try
			{
				int packnamenum = Int32.Parse ( packname );
			}
			catch ( Exception e )
			{
				throw new Exception ("You do not have the latest version of the chunk files for your product.  Please contact technical support.");
			}

			// Build service
			MagNETService magNetService = new MagNETService();

			// Call service
			object[] availSpecs = 
				magNetService.GetAvailableSpecs( regKey, compName, Convert.ToInt32 ( packname ) );

			// Build Array List
			ArrayList specTypeList = new ArrayList();
			foreach( string availSpec in availSpecs ) 
			{
				specTypeList.Add( new SpecType( availSpec ) );
			}

			// Return array list.
			return specTypeList;
		}

		public override string ProduceMM(
			string skey, string compName, string datafname, 
			int specid,  
			string mmpath, string logfname, 
			ProgressDelegate progressCallback)
		{
			voyonline = true;
			voycompname = compName;
			voyspecid = specid;
			voyregkey = skey;



			//validate parameters
			if ( compName == null )
				throw new ArgumentNullException ( "Company Name may not be null." );

			if ( skey == null )
				throw new ArgumentNullException ( "Registration key may not be null." );

			if ( datafname == null || !File.Exists ( datafname ) )
				throw new ArgumentNullException ( "The data file name must be a non-null, existant file." );

			if ( mmpath == null )
				throw new ArgumentNullException ( "The electronic media path may not be null" );

			if ( logfname == null )
				throw new ArgumentNullException ( "The log file's filename may not be null" );

			if ( !ValidateKey(skey, compName) )
			{
				throw new SecurityException("You are not authorized for this operation");
			}

			//Progress
			if ( progressCallback != null )
				progressCallback ( "Downloading", 0, 4 );

			MagNETService magNetService = null;
			byte[] spec = null;

			try 
			{				
				//Retrieve specification from the server
				magNetService = new MagNETService();

				//Retrieve specification from the server
				int origtimeout = magNetService.Timeout;
				if ( skey == "REGISTRATION_KEY_PLACEHOLDER" )
				{
					magNetService.Timeout = 300000;
				}
					
				spec = magNetService.GetSecureSpec( specid, "SPEC_SERVICE_PASSWORD" );

				if ( skey == "REGISTRATION_KEY_PLACEHOLDER" )
				{
					magNetService.Timeout = origtimeout;
				}
				
			}
			catch( Exception e ) 
			{
				e.ToString();
				throw new Exception("An error occurred while attempting to retrieve the specifications from the server for spec# " + specid + ".");
			}
			
			//Progress
			if ( progressCallback != null )
				progressCallback ( "Downloading", 1, 4 );
			
			//Write the spec out to a temporary file
			using ( FileStream fs =
						new FileStream ( "spec.tmp", FileMode.Create ) )
			{
				fs.Write ( spec, 0, spec.Length );
				fs.Close ();
			}
			
			//Progress
			if ( progressCallback != null )
				progressCallback ( "Downloading", 2, 4 );

			string validfname = null;
			
			//Progress
			if ( progressCallback != null )
				progressCallback ( "Downloading", 4, 4 );    

			//Build the electronic media.
			//Run the engine
			string outputFileName = RunEngine ( compName, skey, datafname, 
				"spec.tmp", mmpath, validfname, logfname, progressCallback );

			if ( File.Exists ( "spec.tmp" ) )
			{
				File.Delete ( "spec.tmp" );
			}
			
			if ( validfname != null && File.Exists ( validfname ) )
			{
				File.Delete( validfname );
			}
			

			//Progress
			if ( progressCallback != null )
				progressCallback ( "Cleaning Up", 3, 3 );    


			return outputFileName;
		}

		/// <summary>
		/// ProduceMMOffline
		/// </summary>
		/// <param name="skey">Registration key</param>
		/// <param name="compName">The company name</param>
		/// <param name="datafname">The name of the datafile</param>
		/// <param name="resourcefname">The name of the resourcefile</param>
		/// <param name="specID">The id of the specification within the resourcefile</param>
		/// <param name="mmpath">The output directory for the media</param>
		/// <param name="validfname"></param>
		/// <param name="logfname"></param>
		/// <returns></returns>
		public override string ProduceMMOffline ( 
			string skey, string compName, string datafname, string resourcefname, 
			int specID, 
			string mmpath, string validfname, string logfname,
			ProgressDelegate progressCallback)
		{
			voyonline = false;
			voycompname = compName;
			voyregkey = skey;



			// Argument check:
			if ( compName == null )
				throw new ArgumentNullException ( "Company Name may not be null." );

			if ( skey == null )
				throw new ArgumentNullException ( "Registration key may not be null." );

			if ( datafname == null || !File.Exists ( datafname ) )
				throw new ArgumentNullException ( "The data file name must be a non-null, existant file." );

			if ( resourcefname == null || !File.Exists ( resourcefname ) )
				throw new ArgumentNullException ( "The archive resource file name must be a non-null, existant file." );

			if ( mmpath == null )
				throw new ArgumentNullException ( "The electronic media path may not be null" );

			if ( logfname == null )
				throw new ArgumentNullException ( "The log file's filename may not be null" );


			//Check Company Name/Company Code/Registration Key
			if ( !ValidateKey(skey, compName) )
			{
				throw new SecurityException("You are not authorized for this operation");
			}
						
			//Check for the resource file
			if ( !File.Exists ( resourcefname ) )
				throw new Exception("The archive file required to produce Electronic Media locally is not existant on your machine.");
			

			//Load the spec out of the resource file
			string resinname = "pfile.tmp";

			//Decrypt the resource file as GetAvailableSpecsOffline decrypts the archive
			DESCryptoServiceProvider cryptoProv = new DESCryptoServiceProvider();
			ICryptoTransform decryptor = cryptoProv.CreateDecryptor (
				System.Text.Encoding.ASCII.GetBytes (skey.Substring (0,8) ),
				System.Text.Encoding.ASCII.GetBytes (skey.Substring (8,8) ) );
			using ( CryptoStream cryptoStream = new CryptoStream ( new FileStream ( resourcefname, FileMode.Open, FileAccess.Read ), decryptor, CryptoStreamMode.Read ) )
			using ( FileStream fs = new FileStream ( resinname, FileMode.Create ) )
				cryptoStream.CopyTo ( fs );

			if ( !File.Exists ( resinname ) )
				throw new Exception("Error occured while extracting the specification from your local archive: buffer could not be written to file.");

			FileStream ss = new FileStream (resinname, FileMode.Open);

			XmlSerializer deserializer = new XmlSerializer( typeof (ArrayList) );
		
	
			object savedObject;
			try
			{
				savedObject = deserializer.Deserialize (ss);
			}
			finally
			{
				ss.Close ();
			}

			if ( File.Exists ( resinname ) ) 
			{
				File.Delete ( resinname );
			}
			else
				throw new Exception("Error occured while extracting the specification from your local archive: buffer could not be written to file.");

			ArrayList specs = (ArrayList)savedObject;

			
			string specfname = null;


			//The archive file is structured so that each pair of items is
			//<spec type#>~<spec id> <spec file>
			//For offline injest, we search for the specification whose
			//<spec id> matches the actual spec id passed in.
		
			//Find the specification with the name that the user has selected
			for (int i = 0; i < specs.Count; i+=2)
			{
				string specSpecs = (string)specs[i];

				//grab the spec id from the name of the spec
				string [] splits = specSpecs.Split ('~');
				int nextSpecId = int.Parse ( splits[0] ); // Spec ID

				if ( nextSpecId == specID ) // Match the spec ID?
				{
					byte[] tmparr = (byte[])specs[i + 1];

					//Write it to a temp file
					FileStream writer = new FileStream ("spec.tmp", FileMode.Create);
	
					writer.Write (tmparr, 0, tmparr.Length);
					writer.Close ();

					specfname = "spec.tmp";
					break;

				}//End if
			}//End For

			if ( specfname == null )
				throw new Exception("The specification you selected was not present inside your local resource file.");

			string outputFileName = null;

			//Run the engine.
			try
			{
				voyspecid = specID;

				outputFileName = RunEngine ( compName, skey, datafname, specfname, 
					mmpath, validfname, logfname, progressCallback );
				
			}
			catch( Exception )
			{
				//Drop Spec
				if ( File.Exists ( specfname ) ) 
				{
					try { File.Delete ( specfname ); } catch (Exception) {}
				}
				
				//Drop Validation File
				if ( File.Exists ( validfname ) ) 
				{
					try { File.Delete ( validfname ); } catch (Exception) {}
				}

				if ( File.Exists ( "spec.tmp" ) ) 
				{
					try { File.Delete ( "spec.tmp" ); } catch (Exception) {}
				}
				
				throw;
			}

			//Drop Spec
			if ( File.Exists ( specfname ) ) 
			{
				File.Delete ( specfname );
			}
			
			//Drop Validation File
			if ( File.Exists ( validfname ) ) 
			{
				File.Delete ( validfname );
			}			
			
			if ( File.Exists ( "spec.tmp" ) ) 
			{
				File.Delete ( "spec.tmp" );
			}

			//Progress
			if ( progressCallback != null )
				progressCallback ( "Cleaning Up", 3, 3 );    


			return outputFileName;
		}

		/// <summary>
		/// tries to look up a merged media entry for the spec described in
		/// the parameters map.
		/// </summary>
		/// <param name="regKey"></param>
		/// <param name="compName"></param>
		/// <param name="datafname"></param>
		/// <param name="mmpath"></param>
		/// <param name="specid"></param>
		/// <param name="progressCallback"></param>
		/// <returns></returns>
		public override byte[] ProduceMerged(string regKey, string compName, 
			string datafname, 
			string mmpath, 
			int specid,
			ProgressDelegate progressCallback)
		{
			voyadvanced = false;
			voyspecid = specid;

			//validate parameters
			if ( compName == null )
				throw new ArgumentNullException ( "Company Name may not be null." );

			if ( regKey == null )
				throw new ArgumentNullException ( "Registration key may not be null." );

			if ( datafname == null || !File.Exists ( datafname ) )
				throw new ArgumentNullException ( "The data file name must be a non-null, existant file." );

			if ( !ValidateKey(regKey, compName) )
			{
				throw new SecurityException("You are not authorized for this operation");
			}

			//Progress
			if ( progressCallback != null )
				progressCallback ( "Downloading", 0, 4 );

			MagNETService magNetService = null;
			byte[] spec = null;

			try 
			{				
				//Retrieve specification from the server
				magNetService = new MagNETService();

				//Retrieve specification from the server
				spec = magNetService.GetSecureSpec( specid, "SPEC_SERVICE_PASSWORD" );
			}
			catch( Exception e ) 
			{
				e.ToString();
				throw new Exception("An error occurred while attempting to retrieve the specifications from the server for spec# " + specid + ".");
			}

			//Progress
			if ( progressCallback != null )
				progressCallback ( "Downloading", 1, 4 );
			
			//Write the spec out to a temporary file
			FileStream fs = new FileStream ("spec.tmp", FileMode.Create);

			fs.Write (spec, 0, spec.Length);
			fs.Close ();


			
			//Progress
			if ( progressCallback != null )
				progressCallback ( "Downloading", 2, 4 );
			
			//Progress
			if ( progressCallback != null )
				progressCallback ( "Downloading", 4, 4 );    

			//Build the electronic media.
			
			//Run the engine
			spec = RunFirst ( compName, regKey, datafname, "spec.tmp", mmpath, null, progressCallback );

			if (File.Exists ("spec.tmp"))
			{
				try
				{
					File.Delete ("spec.tmp");
				}
				catch{}
			}

			return spec;
		}


		/// <summary>
		/// extracts data from a merged mag media document and produces
		/// an electronic media file from it.
		/// </summary>
		/// <param name="merged"></param>
		/// <param name="compname"></param>
		/// <param name="regkey"></param>
		/// <param name="mmpath"></param>
		/// <param name="logfname"></param>
		/// <param name="progressCallback"></param>
		/// <returns></returns>
		public override string Extract(byte[] merged, 
			string compname, string regkey, 
			string mmpath, 
			string logfname, 
			ProgressDelegate progressCallback)
		{
			if ( voycompname == String.Empty )
				voycompname = compname;

			voyregkey = regkey;

			//Create temp file
			string incpy = "merged";
			string inf = incpy + (0).ToString();
			int x = 1;
			while ( File.Exists ( inf + ".tmp" ) )
			{
				try
				{
					File.Delete ( inf + ".tmp" );
				}
				catch( Exception e)
				{
				}

				x ++;
				inf = incpy + x;
			}

			inf += ".tmp";

			FileStream fs = new FileStream (inf, FileMode.Create);

			fs.Write ( merged, 0, merged.Length );

			fs.Close ();

			merged = null;

			string infplain = inf + ".plain";

			if (File.Exists (infplain))
			{
				try
				{
					File.Delete (infplain);
				}
				catch
				{
				}
			}

			File.Move ( inf, infplain );

			//Get the spec
			SpecType echoSpec = Utils.GetSpecType ( infplain );

			if ( echoSpec.filename == null )
				throw new Exception ( "Unable to find a filename to which to output the electronic media." );

			if ( echoSpec.filename.Trim () == String.Empty )
				echoSpec.filename = compname + " for " + echoSpec.Abbrev + " " + echoSpec.magmediaType + ".dat";

			
			//Progress
			if ( progressCallback != null )
				progressCallback ( "Extracting Data", 0, 10 );    


			if ( ! mmpath.EndsWith ( "\\" ) )
				mmpath += @"\";

			Directory.CreateDirectory ( mmpath );

			if ( ! mmpath.EndsWith ( "\\" ) )
				mmpath += @"\";

			string outfname = mmpath + echoSpec.filename;
			logfname = mmpath + logfname;

			try
			{
				File.Delete ( logfname ); 
			}
			catch( Exception ignore )
			{}

			try
			{
				Extractor.WriteMagMedia ( infplain, outfname, logfname, progressCallback );
			}
			catch( Exception e )
			{
				e.ToString();
				try
				{
					File.Delete ( infplain );
				}
				catch( Exception ignore )
				{}

				try
				{
					File.Delete (inf);
				}
				catch (Exception ignore)
				{}
					

				throw new Exception ( "Error when attempting to extract the electronic media." );
			}


			//get data for logging
			voyfirstline = Extractor.firstline;
			voysucceed = Extractor.succeeded;

			//Progress
			if ( progressCallback != null )
				progressCallback ( "Extracting Data", 1, 1 );    


			//Progress
			if ( progressCallback != null )
				progressCallback ( "Cleaning Up", 0, 3 );    
			
			//remove the unnecessary files
			try
			{
				File.Delete ( infplain );
			}
			catch( Exception ignore )
			{}

			try
			{
				File.Delete (inf);
			}
			catch (Exception ignore)
			{}
			
			//Progress
			if ( progressCallback != null )
				progressCallback ( "Cleaning Up", 1, 3 );    


			//Report log data to the service
			try
			{
				DateTime dt = new DateTime(1900, 1, 1);

				try
				{
					if ( DateTime.Parse(voyactrepdate) < dt )
					{
						voyactrepdate = dt.ToShortDateString();
					}
				}
				catch
				{
					voyactrepdate = dt.ToShortDateString();
				}
				
				MagNETService mns = new MagNETService();
				mns.FederalConfiguration3(outfname, Convert.ToDouble(voytotalemps), voycompname, voyregkey, voyspecid, voyadvanced, voysucceed, voyfrommerged, voyonline, voyactcompname, voyactrepdate);
			}
			catch (Exception exc)
			{
				exc.ToString();
			}

			voyfrommerged = true; 
			voyspecid = -1;
			voyadvanced = true;
			voyfirstline = String.Empty; 
			voytotalemps = -1; 
			voycompname = String.Empty; 
			voyregkey = String.Empty;
			voysucceed = true;
			voyonline = true;

			//Progress
			if ( progressCallback != null )
				progressCallback ( "Cleaning Up", 3, 3 );    
			
			return echoSpec.filename;
		}
		
		
		/// <summary>
		/// warning! recalculates totals. Do not call this unless you know
		/// what you're doing.
		/// </summary>
		/// <param name="merged"></param>
		/// <param name="compname"></param>
		/// <param name="regkey"></param>
		/// <param name="destpath"></param>
		/// <returns></returns>
		public override byte[] ReTotal(byte[] merged, 
			string compname, string regkey, 
			string destpath)
		{
			voyadvanced = true;

			//Writ to file because COM Assembly interface doesn't handle
			//optional parameters that are well defined (for our purposes)
			//in the CLR
			FileStream fs = new FileStream ( "total.tmp", FileMode.Create );
			fs.Write ( merged, 0, merged.Length );
			fs.Close ();

			Hashtable iht =
				SyveTix.Totaller.Total(compname, regkey, "total.tmp", null, out voyactcompname, out voyactrepdate);


			if ( ! destpath.EndsWith ( "\\" ) )
				destpath += @"\";

			string outfname = destpath + "tot.tmp";

			Hashtable oht = new Hashtable();

			foreach ( string key in iht.Keys )
			{
				oht.Add ( key, iht[key] );
			}

			try
			{
				WriteTotals ( outfname, oht, Path.GetFileName ( Path.GetDirectoryName ( destpath ) ) );
			}
			catch ( Exception e )
			{
				e.ToString();
				throw new Exception ( "Error when saving totals." );
			}
			
			//Read back file for return
			fs = new FileStream ( "total.tmp", FileMode.Open );

			byte[] outb = new byte[fs.Length];

			fs.Read ( outb, 0, outb.Length );
			
			fs.Close ();
			
			File.Delete ( "total.tmp" );

			return outb;
		}


		
		/// <summary>
		/// Builds the merged data and extracts the electronic media from it.
		/// </summary>
		/// <returns>the name of the electronic media file</returns>
		private string RunEngine(string compName, 
								string skey, 
								string datafname, 
								string formfname, 
								string mmpath,
								string validfname,
								string logfname,
								ProgressDelegate progressCallback)
		{
			//Grab the merged byte array according to the
			//other arguments
			byte[] merged =
				RunFirst ( compName, skey, datafname, formfname, mmpath, validfname, progressCallback ); 

			//Get the media out of the merged array
			string outname = Extract ( merged, compName, skey, mmpath, logfname, progressCallback );

			return outname;
		}


		/// <summary>
		/// Event handler for xsdmerge error handling
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ValidHandler (object sender, ValidationEventArgs e)
		{
			if ( sw == null )
					sw = new StreamWriter("validlog.tmp");

				sw.WriteLine (e.Severity + ":" + e.Message);
		}

		
		/// <summary>
		/// This method builds the electronic media but 
		/// does not pull it out.
		/// </summary>
		/// <param name="compName"></param>
		/// <param name="skey"></param>
		/// <param name="datafname"></param>
		/// <param name="formfname"></param>
		/// <param name="mmpath"></param>
		/// <param name="validfname"></param>
		/// <param name="progressCallback"></param>
		/// <returns></returns>
		private byte[] RunFirst(string compName, 
			string skey, 
			string datafname, 
			string formfname, 
			string mmpath,
			string validfname,
			ProgressDelegate progressCallback)
		{

			voyfrommerged = false;

			//Progress
			if ( progressCallback != null )
				progressCallback ( "Initializing", 0, 2 );


			//Find temp merged file
			string temppath = Path.GetDirectoryName ( GetType().Assembly.Location ) + "\\" + Path.GetFileName ( datafname ) + " -- merged";

			int i = 0;
			while ( File.Exists ( temppath + i.ToString () + ".xml" ))
			{
				try
				{
					File.Delete ( temppath + i.ToString () + ".xml" );
				}
				catch( Exception )
				{}

				i ++;
			}

			temppath += i.ToString () + ".xml";


			//Progress
			if ( progressCallback != null )
				progressCallback ( "Initializing", 1, 2 );

			
			//Find error dump file
			string errpath = Directory.GetCurrentDirectory () + "\\error.";

			i = 0;
			while ( File.Exists ( errpath + i.ToString () + "tmp" ))
			{
				try
				{
					File.Delete ( errpath + i.ToString () + "tmp" );
				}
				catch( Exception )
				{}

				i ++;
			}

			errpath += i.ToString () + "tmp";


			Hashtable totals = null;

			try
			{
				//Progress
				if ( progressCallback != null )
					progressCallback ( "Initializing", 2, 2 );

				DateTime start = DateTime.Now;
				start = DateTime.Now;
				
				//Progress
				if ( progressCallback != null )
					progressCallback ( "Merging Data", 3, 4 );

				DataMerge.Merge ( formfname,
					datafname,
					temppath );
	
				//Progress
				if ( progressCallback != null )
					progressCallback ( "Merging Data", 4, 4 );

				TimeSpan ts = DateTime.Now - start;
				
				//Garbage Collect
				System.GC.Collect ();

				try
				{

					string completetemppath = Complete.CompleteMergedFile ( temppath, mmpath );

					if ( completetemppath != null )
					{
						File.Delete ( temppath );
						temppath = completetemppath;
					}

				}
				catch( Exception exc )
				{
					exc.ToString();
				}

				try
				{
					
					//Progress
					if ( progressCallback != null )
						progressCallback ( "Performing Calculations on Data", 0, 2 );

					//Get totals
					totals = Totaller.Total ( compName, 
						skey,
						temppath, 
						progressCallback,
						out voyactcompname,
						out voyactrepdate );


					if (compName != null)
					{
						if (compName.ToUpper().StartsWith("GARSATIX"))
						{
							String strClientName = voyactcompname.ToUpper().Trim().Replace(" ", "").Replace("(", "").Replace(")", "").Replace(",", "").Replace(".", "");
							String[] strPossibleNames = {"CENTERPOINT", "PIZZAHUT", "PROFESSIONALSTAFF", "SPT", "UNITEDFOCUS", "STONEWALL", "SERVICEPROFESSIONAL"};

							foreach(String strName in strPossibleNames)
							{
								if(strClientName.StartsWith(strName))
								{
									throw new SecurityException("You are not authorized to create electronic files.");
								}
							}
						}
					}


				}
				catch( Exception e )
				{
					if (e.Message.IndexOf("authorized to produce electronic media for") != -1)
					{
						throw e;
					}
					else
					{
						throw new Exception("An error occured while calculating totals for this electronic media.  More information: " + e.Message);
					}
				}

			}
			catch( Exception e )
			{
				e.ToString();
				try
				{
					File.Delete ( formfname );
				}
				catch( Exception )
				{}

				try
				{
					File.Delete ( temppath );
				}
				catch( Exception )
				{}

				throw;
			}

			try
			{
				File.Delete ( formfname );
			}
			catch( Exception )
			{}


			byte[] outb = null;

			FileStream ft;

			//Read back file for return

			ft = new FileStream ( temppath, FileMode.Open );

			outb = new byte[ft.Length];

			ft.Read ( outb, 0, outb.Length );
				
			ft.Close ();

			if ( ! mmpath.EndsWith ( @"\" ) ) mmpath += @"\";

			if (!Directory.Exists (mmpath))
			{
				try
				{
					Directory.CreateDirectory (mmpath);
				}
				catch (Exception ignore)
				{}

			}

			//Point blank exception, can't send information to user
			if (!Directory.Exists (mmpath))
			{
				try
				{
					File.Delete ( errpath );
				}
				catch( Exception )
				{}

				try
				{
					File.Delete ( temppath );
				}
				catch( Exception )
				{}

				throw new Exception ( "The path where the electronic media was to be saved could not be created." );
			}




			//Save Totals
			string totfname = mmpath + "tot.tmp"; 
			
			Hashtable o = new Hashtable();

			foreach ( string key in totals.Keys )
			{
				o.Add ( key, totals[key] );
			}

			try
			{
				WriteTotals ( totfname, o, totfname );
			}
			catch( Exception e )
			{
				e.ToString();
				try
				{
					File.Delete ( errpath );
				}
				catch( Exception )
				{}

				try
				{
					File.Delete ( temppath );
				}
				catch( Exception )
				{}

				throw new Exception ( "Error when saving totals." );
			}
			
			//Delete temp merged file at last possible second
			try
			{
				File.Delete ( errpath );
			}
			catch( Exception )
			{}

			try
			{
				File.Delete ( temppath );
			}
			catch( Exception )
			{}
			
			return outb;
		}


		private void WriteTotals ( string filename, Hashtable totalstable, string totpath)
		{
			ArrayList keys = new ArrayList ( totalstable.Keys ); //sort, write totals
            string color1 = "D7E6FE";
            string color2 = "FFFFF0";

            string colortoput = color1;
			StreamWriter tot = null;

			try
			{
				tot = new StreamWriter ( Path.GetDirectoryName ( filename ) + "\\totals.html" );
				
				tot.WriteLine("<body bgcolor = FFFFF0> <font size = \"2.5\">");
				tot.WriteLine("<table width=\"80%\" BORDER = \"0\" CELLSPACING=\"0\" CELLPADDING=\"0\">");
			}
			catch{}

			XmlTextWriter sw = new XmlTextWriter ( filename, Encoding.ASCII );
			sw.WriteStartElement("Totals");
			keys.Sort();
			foreach(string k in keys)
			{
				try
				{
					if(k.ToLower().IndexOf("(*emp ") != -1)
					{
						continue;
					}

					object o = totalstable[k];

					decimal d = 0;
					bool isDecimal = true;

					if ( o == null )
					{
						d = 0; 
					}
					else if ( o is int ) 
					{
						d = (int)o;
					}
					else if ( o is decimal )
					{
						d = (decimal)o;
					}
					else if ( o is string )
					{
						isDecimal = false;
					}
					else
					{
						throw new Exception("Type of " + k + " not recognized by totaller.");
					}

					if ( k == "Total Vendors" || k =="Total Employees" ) voytotalemps = d;


					string to = d.ToString();
					string ktolower = k.ToLower().Trim();

					if ( ! isDecimal )
					{
						to = o.ToString();
					}
					else if ( ktolower.IndexOf("wages") != -1 ||
						ktolower.IndexOf("taxable") != -1  ||
						ktolower.IndexOf("withheld") != -1 ||
						( ktolower.IndexOf("paid") != -1 && ktolower.IndexOf("hours") == -1) ||
						ktolower.IndexOf("salary") != -1 ||
						ktolower.IndexOf("due") != -1 ||
						ktolower.IndexOf("payment") != -1 ||
						ktolower.IndexOf("compensation") != -1 ||
						ktolower.IndexOf("contribution") != -1 ||
						ktolower.IndexOf("match amount") != -1)
					{
						to = d.ToString( "C" );
					}
					else
					{
						to = d.ToString( "#,#0.##########" );
					}

					sw.WriteStartElement("Total");
					sw.WriteAttributeString("Name", k);
					sw.WriteAttributeString("Value", to.Replace("$", "").Replace(",", ""));
					sw.WriteEndElement();

					if ( tot != null )
					{
					    tot.WriteLine("<tr><td  bgcolor="+ colortoput +"><FONT size=\"2.5\" color=\"black\">" +k+ "</font></td><td width = \"70\" bgcolor="+ colortoput +"><FONT size=\"2.5\" color =\"black\">" +to+ "</font></td></tr>");
						colortoput = (colortoput == color1 ) ? color2 : color1;
					}

				}
				catch(Exception ex)
				{
					ex.ToString();
					continue;
				}
			}
			sw.WriteEndElement();

			if ( tot != null )
			{
				try
				{
					tot.WriteLine("</table></font></body>");
					tot.Close();
				}
				catch{}
			}

			sw.Close();
		}


		private bool ValidateKey(string key, string compname)
		{
			return true;
		}
	}
}
