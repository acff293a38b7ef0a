/*
 * Checks a registration code against a company name and reads the date and package values packed
 * inside it. Each check method trims both inputs, doubles any single quote in the company name and
 * hands them to DecodeString, which shifts every code character back by the matching company-name
 * byte, splits off a three-digit check value, rotates the rest and compares its ASCII sum to that
 * value. The decoded text carries a YYYYMMDD date at 0-7, a three-digit package number at 8-10 and
 * one more character at 11. Every public check repeats the package match and one-year expiry test
 * before returning its own field. AlphaNumArray, filled once by the constructor, is the 36-symbol
 * alphabet all conversions share.
 */
namespace SyveTix
{
	using System;
	using System.Security;
    using System.IO;

    /// <summary>
    /// Carries the three values GetRVInfo reads out of one registration code.
    /// </summary>
    public class RVInfo
    {
        /// <summary>
        /// Package number from positions 8-10 of the decoded code.
        /// </summary>
        public int acctpkg;
        /// <summary>
        /// Date from the first eight decoded characters, without the one-year extension used for
        /// the expiry test.
        /// </summary>
        public DateTime  PurchaseDate;
        /// <summary>
        /// The single character at position 11 of the decoded code.
        /// </summary>
        public string GSPackage;

        public RVInfo(int acctpkg, DateTime PurchaseDate, string GSPackage)
        {
            this.acctpkg    = acctpkg;
            this.PurchaseDate = PurchaseDate;
            this.GSPackage  = GSPackage;
        }
    }

	public class RegistrationValidator
	{
        /// <summary>
        /// Calls the three getters in turn, so the code is decoded and checked three times; a bad
        /// or expired code throws from GetAccountingPackage and no RVInfo is built.
        /// </summary>
        public RVInfo GetRVInfo(string company, string regcode, int packid)
        {
            return new RVInfo(
                GetAccountingPackage(company, regcode, packid),
                GetPurchaseDate(company, regcode, packid),
                GetSyvetixPackage(company, regcode, packid)
                );
        }

		// Array to convert a Company Name to XORed.
		private char[] AlphaNumArray = new char[36];
		
		/// <summary>
		/// The table must be filled before any decode, since both conversion helpers index into it.
		/// </summary>
		public RegistrationValidator()
		{
			LoadAlphaNumTable();
		}
		

		public void Validate(string company, string regCode, int packageid)
		{
            // Each call truncates authlog.txt in the current directory and records the inputs, the
            // decoded text and any failure there.
            StreamWriter sw = new StreamWriter("authlog.txt");
			// Quotes are doubled before trimming, and the result is the decoding key, so a name
			// containing one apostrophe is keyed with two.
			company = company.Replace("'", "''");
			company = company.Trim();
			regCode = regCode.Trim();
            
            sw.WriteLine("param comp: " + company);
            sw.WriteLine("param packid: " + packageid);

            try
            {
                // 1) Unencrypt the encoded string.
                string decoded = DecodeString(regCode, company);
                sw.WriteLine("decoded: " + decoded);

                sw.WriteLine("8,3: " + decoded.Substring(8,3));
                // When the decoded package number is 212 or the caller passes -69, the package
                // comparison is skipped; Convert.ToInt32 throws FormatException if those three
                // characters include a letter.
                if (Convert.ToInt32(decoded.Substring(8, 3)) != 212)  // "special case"
                {
                    sw.WriteLine("converted packid:" + int.Parse(decoded.Substring(8,3)));

                    if (Convert.ToInt32(decoded.Substring(8, 3)) != packageid && packageid != -69)
                        throw new SecurityException("The accounting package that you are trying "
                            + "to use does not match your registration code.");
                }
				sw.WriteLine("0-4:" + decoded.Substring(0, 4));
				sw.WriteLine("4-2:" + decoded.Substring(4, 2));
				sw.WriteLine("6-2:" + decoded.Substring(6, 2));
                // 2) Extract the date and reconstruct purchase date component of the key.
                DateTime regDate = new DateTime(
                    Convert.ToInt32(decoded.Substring(0, 4)),                    // YYYY
                    Convert.ToInt32(decoded.Substring(4, 2)),                     // MM
                    Convert.ToInt32(decoded.Substring(6, 2)));                    // DD

                sw.WriteLine("date: " + regDate.ToString());

                // A code stays valid for one year after its date; a date of 2020-02-29 is treated
                // as expiring on 2021-02-28.
                regDate = regDate.AddYears(1);

                // 3) Check to see if the Registration code is expired.
                if (regDate < System.DateTime.Now)
                    throw new SecurityException("Your registration code expired on "
                        + regDate.ToShortDateString() + ".");
            }
            catch(Exception e)
            {
                // Logs the failure and closes the log before rethrowing, so the caller still
                // receives the original exception.
                sw.WriteLine(e.Message);
                sw.WriteLine(e.StackTrace);
                sw.Close();
                throw;
            }
        
            sw.WriteLine("Finished.");
            sw.Close();


		} // end Validate()
		

		public int GetAccountingPackage(string company, string regCode, int packageid) 
		{
			company = company.Replace("'", "''");
			company = company.Trim();
			regCode = regCode.Trim();

			// 1) Unencrypt the encoded string.
			string decoded = DecodeString(regCode, company);

			// Same package rule as Validate in one condition: it throws only when the number is
			// not 212, differs from packageid, and packageid is not -69.
			if (Convert.ToInt32(decoded.Substring(8, 3)) != 212  // "special case"
                && Convert.ToInt32(decoded.Substring(8, 3)) != packageid
                && packageid != -69)
				throw new SecurityException("The accounting package that you are trying "
					+ "to use does not match your registration code.");

			// 2) Extract the date and reconstruct purchase date component of the key.
			DateTime regDate = new DateTime(
				Convert.ToInt32(decoded.Substring(0, 4)),                    // YYYY
				Convert.ToInt32(decoded.Substring(4, 2)),                     // MM
				Convert.ToInt32(decoded.Substring(6, 2)));                    // DD
			regDate = regDate.AddYears(1);


			// 3) Check to see if the Registration code is expired.
			if (regDate < System.DateTime.Now)
				throw new SecurityException("Your registration code has expired on "
					+ regDate.ToShortDateString() + ".");

			// With a 212 code or packageid -69 the value returned is the code's own number, not
			// packageid.
			return int.Parse(decoded.Substring(8, 3));
		}

        public DateTime GetPurchaseDate(string company, string regCode, int packageid)
        {
            company = company.Replace("'", "''");
            company = company.Trim();
            regCode = regCode.Trim();

            // 1) Unencrypt the encoded string.
            string decoded = DecodeString(regCode, company);

            if (Convert.ToInt32(decoded.Substring(8, 3)) != 212  // "special case"
                && Convert.ToInt32(decoded.Substring(8, 3)) != packageid
                && packageid != -69)
                throw new SecurityException("The accounting package that you are trying "
                    + "to use does not match your registration code.");

            // 2) Extract the date and reconstruct purchase date component of the key.
            DateTime regDate = new DateTime(
                Convert.ToInt32(decoded.Substring(0, 4)),                    // YYYY
                Convert.ToInt32(decoded.Substring(4, 2)),                     // MM
                Convert.ToInt32(decoded.Substring(6, 2)));                    // DD
            regDate = regDate.AddYears(1);


            // 3) Check to see if the Registration code is expired.
            if (regDate < System.DateTime.Now)
                throw new SecurityException("Your registration code has expired on "
                    + regDate.ToShortDateString() + ".");

            // Rebuilds the date from the decoded text because regDate above already holds the
            // extended one.
            return new DateTime(
                Convert.ToInt32(decoded.Substring(0, 4)),                    // YYYY
                Convert.ToInt32(decoded.Substring(4, 2)),                     // MM
                Convert.ToInt32(decoded.Substring(6, 2)) 
				);    // DD
        }

        public string GetSyvetixPackage(string company, string regCode, int packageid)
        {
            company = company.Replace("'", "''");
            company = company.Trim();
            regCode = regCode.Trim();

            // 1) Unencrypt the encoded string.
            string decoded = DecodeString(regCode, company);

            if (Convert.ToInt32(decoded.Substring(8, 3)) != 212  // "special case"
                && Convert.ToInt32(decoded.Substring(8, 3)) != packageid
                && packageid != -69)
                throw new SecurityException("The accounting package that you are trying "
                    + "to use does not match your registration code.");

            // 2) Extract the date and reconstruct purchase date component of the key.
            DateTime regDate = new DateTime(
                Convert.ToInt32(decoded.Substring(0, 4)),                    // YYYY
                Convert.ToInt32(decoded.Substring(4, 2)),                     // MM
                Convert.ToInt32(decoded.Substring(6, 2)));                    // DD
            regDate = regDate.AddYears(1);


            // 3) Check to see if the Registration code is expired.
            if (regDate < System.DateTime.Now)
                throw new SecurityException("Your registration code has expired on "
                    + regDate.ToShortDateString() + ".");

            // Needs at least twelve decoded characters; a shorter code fails here with
            // ArgumentOutOfRangeException.
            return decoded.Substring(11,1);
        }



		/// <summary>
		/// Decodes an encoded Weak Code.
		/// </summary>
		/// <param name="encoded"></param>
		/// <returns></returns>
		private string DecodeString(string encoded, string key)
		{
			// An empty key becomes a single space so the doubling loop below can grow it.
			while (key.Length == 0)
				key = " ";
			// Doubling repeats the key until it covers every code character; for example "AB"
			// against five characters becomes "ABABABAB".
			while (key.Length < encoded.Length)
				key += key;
			byte[] ko = System.Text.Encoding.ASCII.GetBytes(key);
			for (int i=0; i<encoded.Length; i++)
				encoded = encoded.Substring(0,i) + AlphaNumFromNumber(((NumberFromAlphaNum(encoded[i]) - ko[i] + 36 * 100) %36)).ToString() +encoded.Substring(i+1);

			int chkdigitval = 0;
			// The last three decoded characters must parse as an integer; a non-numeric tail or a
			// code shorter than three characters is reported as invalid registration info.
			try  { chkdigitval = Convert.ToInt32(encoded.Substring(encoded.Length-3)); }
			catch (Exception)
			{ throw new SecurityException("Invalid registration info.  Please check your "
										+ "company name and registration key.");}

			encoded = encoded.Substring(0, encoded.Length-3); 
			// A code of exactly three characters leaves mid at zero, and the modulo below throws
			// DivideByZeroException.
			int mid = encoded.Length ;
			// Prepending and then keeping the first mid characters rotates left by chkdigitval %
			// mid; for example "ABCDE" with 7 gives offset 2 and "CDEAB".
			encoded = encoded.Substring(chkdigitval % mid) + encoded;
			encoded = encoded.Substring(0, mid);

			// The check value must equal the ASCII sum of the rotated text, and the decoded fields
			// are returned only when it does.
			if (TotalAlphaNum(encoded) != chkdigitval)
				throw new SecurityException("Invalid registration info, the check digit "
					+ "is not correct.");

			return encoded;
		}

		// Convert a number from the XOR Key to an A-Z Alpha Char.
		private char AlphaNumFromNumber(int number)
		{
			// Only values above 35 are rejected here; the modulo in DecodeString keeps its
			// arguments in 0..35.
			if (number > 35)
				throw new SecurityException("Invalid number conversion.");
			
			return AlphaNumArray[number];
		}
		
		
		// Convert an A-Z Alpha Char to a number for the XOR Key.
		private int NumberFromAlphaNum(char alphanum)
		{
			// search the table for the correct letter.
			for (int i=0; i<AlphaNumArray.Length; i++)
				if (AlphaNumArray[i] == alphanum)
					return i;

			// Reached for any character outside A-Z and 0-9, including lowercase letters, since
			// the code is not upper-cased before decoding.
			throw new SecurityException("There is an invalid character in the "
				+ "registration code.");
		}
		
		/// <summary>
		/// Sums the ASCII byte values of the string; for example "AB" gives 65 + 66 = 131.
		/// </summary>
		private int TotalAlphaNum(string alphanum)
		{
			int total = 0;
			byte[] array = System.Text.Encoding.ASCII.GetBytes(alphanum);	
			
			for(int i=0; i<array.Length; i++)
				total += (int)array[i];
			
			return total;
		}


		/// <summary>
		/// Indexes 0-25 receive A-Z and 26-35 receive 0-9, which fixes the numeric value of every
		/// code symbol.
		/// </summary>
		private void LoadAlphaNumTable()
		{
			// fill the alphaNumArray with A-Z and 0-9 characters.
			int j;
			j=0;
			for (char ch=Char.ToUpper('A'); ch<=Char.ToUpper('Z'); ch+=(char)1)
			{
				AlphaNumArray[j] = ch;
				j++;
			}

			// j continues from 26 after the letter loop, so the digits fill the remaining ten
			// slots.
			for (char ch=Char.ToUpper('0'); ch<=Char.ToUpper('9'); ch+=(char)1)
			{
				AlphaNumArray[j] = ch;
				j++;
			}
		}

    }
}
