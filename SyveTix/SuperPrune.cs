/*
 * Rewrites a text file by replacing known element and attribute names with short codes from a
 * shared lookup table, and writes the result next to the input with ".spr" appended to its name.
 * Prune first calls InitList, which fills the static mapper once. It then scans the input line by
 * line and character by character, gathering runs of letters and digits into words. Each word is
 * swapped for its code only when the scan state says it is a name rather than data. In plain mode
 * a word is mapped only inside a tag and outside double quotes; in XSL mode only inside a test or
 * select attribute and outside single quotes.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace SyveTix
{
	public class SuperPrune
	{
		/// <summary>
		/// Maps full names to short codes and stays null until the first InitList call builds it;
		/// later calls reuse it. Lookups use an exact, case-sensitive match on a whole word, so
		/// "CompanyName" is found as its own key, not as "Company" followed by "Name".
		/// </summary>
		public static Hashtable mapper = null;
		/// <summary>
		/// Holds the unmapped name "Value" until InitList replaces it with that name's code, so
		/// code reading it sees a different value before and after the first Prune or InitList
		/// call.
		/// </summary>
		public static string valmap = "Value";

		/// <summary>
		/// All working state is static, so an instance carries nothing.
		/// </summary>
		public SuperPrune()
		{
		}

		/// <summary>
		/// Returns the path of the written file, or infile itself if any exception is raised, so a
		/// caller can tell success only by comparing the result with its argument. The xsl flag
		/// picks which set of scan rules decides where names are mapped.
		/// </summary>
		public static string Prune( string infile, bool xsl)
		{
			// Declared before the try so the catch block can close whichever of the two streams
			// was actually opened.
			StreamWriter sw = null;
			StreamReader sr = null;
			try
			{
				// The output path is the input path plus ".spr", e.g. "data.xml" becomes
				// "data.xml.spr"; the StreamWriter overwrites any existing file of that name.
				string outFile = infile + ".spr";

				// The table must exist before the scan, because the lookup below indexes mapper
				// directly.
				InitList();
				sw = new StreamWriter( outFile );
				sr = new StreamReader( infile );

				string s = null;

				// These three flags are declared outside the line loop, so an open tag or
				// attribute carries over to the next line. By contrast, inString below starts
				// again on every line.
				bool inSelect = false;
				bool inQuote = false;
				bool inTag = false;

				// Each line is read without its line ending and written back with WriteLine, so
				// the output uses the writer's newline and always ends with one.
				while( (s = sr.ReadLine())!=null )
				{
					// Tracks double-quoted text in plain mode only; because it restarts as false
					// on each line, a quoted value that spans a line break is treated as unquoted
					// after the break.
					bool inString = false;
					for( int i=0 ; i<s.Length; i++ )
					{
						string findTest = "test=\"";
						string findSelect = "select=\"";

						// The bound i<s.Length-findTest.Length keeps Substring inside the line, so
						// the token is recognized only when at least one more character follows it
						// on the same line.
						if( xsl 
							&&  i<s.Length-findTest.Length 
							&&  s.Substring( i, findTest.Length )== findTest )
						{
							// get test attribute
							sw.Write( findTest );
							// Adding Length-1 here and then the loop's i++ moves past the whole
							// six-character token, so its letters never reach the word branch and
							// are written exactly once.
							i += findTest.Length-1;
							// Starting an attribute clears quote tracking, so a single quote seen
							// earlier cannot flip the sense of the words that follow.
							inSelect = true;
							inQuote = false;
						}
						else
						if( xsl 
							&& i<s.Length-findSelect.Length 
							&& s.Substring( i, findSelect.Length )== findSelect )
						{
							// get select attribute
							sw.Write( findSelect );
							// Same skip as for test, consuming all eight characters of the token
							// in total.
							i += findSelect.Length-1;
							inSelect = true;
							inQuote = false;
						}
						else
						if( inSelect && s[i] == '\'' ) // found single quote
						{
							// swap quote
							inQuote = !inQuote;
							// Words between single quotes inside the attribute are literals, and
							// the check further down writes them unmapped.
							sw.Write( "'" );
						}
						else
						if( inSelect && s[i] == '\"' ) // found double quote in test/select attribute
						{
							// end of test/select attribute
							sw.Write( "\"" );
							// The first double quote after the token closes the attribute, so
							// mapping stops until the next test or select token appears.
							inSelect = false;
							inQuote = false;
						}
						else
						if( !xsl && s[i] == '\"' ) // found double quote
						{
							// swap quote
							inString = !inString;
							// Reached only in plain mode; in XSL mode a double quote outside an
							// attribute falls through to the punctuation branch, and inString
							// stays false.
							sw.Write( "\"" );
						}
						else
						if( !char.IsLetterOrDigit( s[i] ) )	// not part of an element or attribute name
						{
							// Angle brackets change tag state only outside double-quoted text, so
							// a '>' inside an attribute value does not end the tag. Only double
							// quotes are tracked here, so single-quoted text in a tag gets no such
							// protection.
							if( !inString && s[i] == '<' ) inTag = true;
							else if( !inString && s[i] == '>' ) inTag = false;
							// Every non-word character, including spaces, '=', '/' and ':', is
							// copied through unchanged.
							sw.Write( s[i] );
						}
						else
						{
							// accumulate word until space or other syntax
							StringBuilder name = new StringBuilder();
							// Letters and digits form one word, so names such as "Box12" are read
							// whole. Underscores, hyphens, colons and dots split a name into
							// separate words, and each is looked up on its own.
							while( i<s.Length && char.IsLetterOrDigit(s[i]) )
							{
								// Leaves i on the first character after the word; stepping back
								// one lets the for loop's i++ land on that character, so it is
								// processed and not skipped.
								name.Append( s[i++] );
							}

							// back up one char
							i = i-1;

							// The word is written unchanged in two cases. In plain mode, when it
							// is inside double quotes or outside any tag. In XSL mode, when it is
							// outside a test/select attribute or inside single quotes there. Plain
							// example: <Company Value="Company"> becomes <b d="Company">, because
							// the quoted word is data.
							if( (!xsl && (inString!=false || !inTag)) || (xsl&&(!inSelect || inQuote)))
							{
								// inside quote, don't map strings
								sw.Write( name.ToString() );
							}
							else
							{
								// lookup element/attribute in Hashtable
								string m = (string)mapper[ name.ToString() ];
								// Words missing from the table, such as text or unknown names,
								// pass through as read. XSL example: select="Company/Value"
								// becomes select="b/d", and test="CompanyName='Value'" becomes
								// test="c='Value'".
								if( m==null )
								{
									sw.Write(name.ToString());
								}
								else
								{
									// write mapped value
									sw.Write( m );
								}
							}
						}
					}
					// next line
					sw.WriteLine();
				}
				// Closing the writer flushes its buffered output, so the file is complete only
				// after this call.
				sr.Close();
				sw.Close();
		
				// return new file
				return outFile;
			}
			catch( Exception e )
			{
				e.ToString();
				// Each close is guarded on its own, so a failure closing the reader still lets the
				// writer close. Whatever part of the output was already written stays on disk
				// while the input path is returned.
				try { if( sr != null ) sr.Close(); } catch {}
				try { if( sw != null ) sw.Close(); } catch {}
				// return existing file
				return infile;
			}
		}

		/// <summary>
		/// Runs its body only once per process: later calls see a non-null mapper and return at
		/// once.
		/// </summary>
		public static void InitList()
		{
			if( mapper != null )
				return;

			// The field is assigned before any entries are added. If an Add throws (Hashtable.Add
			// rejects a duplicate key with ArgumentException), mapper stays non-null with a
			// partial table, and later calls keep that table as it is.
			mapper = new Hashtable();

			// Codes run through the single letters a to z and then the two-letter pairs aa, ab and
			// so on, in the order added. If two names shared a code, both would print the same in
			// the output.
			mapper.Add( "NewDataSet", "a" );
			mapper.Add( "Company", "b" );
			mapper.Add( "CompanyName", "c" );
			mapper.Add( "Value", "d" );
			mapper.Add( "CompanyName2", "e" );
			mapper.Add( "EIN", "f" );
			mapper.Add( "orEIN", "g" );
			mapper.Add( "cAddress1", "h" );
			mapper.Add( "cAddress2", "i" );
			mapper.Add( "cCity", "j" );
			mapper.Add( "cState", "k" );
			mapper.Add( "cZip", "l" );
			mapper.Add( "cZipExtension", "m" );
			mapper.Add( "cCountyCode", "n" );
			mapper.Add( "ReportingDate", "o" );
			mapper.Add( "CreationDate", "p" );
			mapper.Add( "cForeignState", "q" );
			mapper.Add( "cForeignPostal", "r" );
			mapper.Add( "cCountryCode", "s" );
			mapper.Add( "TerminatingBusinessIndicator", "t" );
			mapper.Add( "PeoAsoDyn", "u" );
			mapper.Add( "DefaultHealthInsuranceIndicator", "v" );
			mapper.Add( "DefaultHealthInsuranceAvailableIndicator", "w" );
			mapper.Add( "DefaultDependentHealthInsuranceAvailableIndicator", "x" );
			mapper.Add( "DefaultDependentHealthInsuranceCoveredIndicator", "y" );
			mapper.Add( "Language", "z" );
			mapper.Add( "PRAccessCode", "aa" );
			mapper.Add( "Contact", "ab" );
			mapper.Add( "ContactName", "ac" );
			mapper.Add( "ContactTitle", "ad" );
			mapper.Add( "ContactPhone", "ae" );
			mapper.Add( "ContactPhoneExt", "af" );
			mapper.Add( "ContactFax", "ag" );
			mapper.Add( "ContactEmail", "ah" );
			mapper.Add( "PreferredNotification", "ai" );
			mapper.Add( "PreparerCode", "aj" );
			mapper.Add( "CompanyNewHireInfo", "ak" );
			mapper.Add( "StartDate", "al" );
			mapper.Add( "EndDate", "am" );
			
			mapper.Add( "BatchNumber", "an" );
			mapper.Add( "IowaEINSuffix", "ao" );
			mapper.Add( "CompanyFederalW2Info", "ap" );
			mapper.Add( "MMREFPin", "aq" );
			mapper.Add( "ResubIndicator", "ar" );
			mapper.Add( "ResubWFID", "as" );
			mapper.Add( "SoftwareCode", "at" );
			mapper.Add( "EmploymentCode", "au" );
			mapper.Add( "orEmploymentCode", "av" );
			mapper.Add( "EstablishmentNumber", "aw" );
			mapper.Add( "orEstablishmentNumber", "ax" );
			mapper.Add( "LimitedLiabilityIndicator", "ay" );
			mapper.Add( "AgentIndicatorCode", "az" );
			mapper.Add( "AgentForEIN", "ba" );
			mapper.Add( "OtherEIN", "bb" );
			mapper.Add( "TaxJurisdictionCode", "bc" );
			mapper.Add( "CompanyThirdPartySickPayIndicator", "bd" );
			mapper.Add( "orCompanyThirdPartySickPayIndicator", "be" );
			mapper.Add( "CompanyCanadaInfo", "bf" );
			mapper.Add( "BusinessNumber", "bg" );
			mapper.Add( "FirstProprietorSIN", "bh" );
			mapper.Add( "SecondProprietorSIN", "bi" );
			mapper.Add( "YouthHiresProgramIndicator", "bj" );
			mapper.Add( "CCRATransmitterNumber", "bk" );
			mapper.Add( "CompanySutaInfo", "bl" );
			mapper.Add( "StateSutaID", "bm" );
			mapper.Add( "LocationNumber", "bn" );
			mapper.Add( "DefaultSeasonalIndicator", "bo" );
			mapper.Add( "DocControlNumber", "bp" );
			mapper.Add( "TaxTypeCode", "bq" );
			mapper.Add( "MediaType", "br" );
			mapper.Add( "DefaultPlantCode", "bs" );
			mapper.Add( "SuffixCode", "bt" );
			mapper.Add( "SutaTaxRate", "bu" );
			mapper.Add( "C3Indicator", "bv" );
			mapper.Add( "AllocationListIndicator", "bw" );
			mapper.Add( "AllocationAmount", "bx" );
			mapper.Add( "ServiceAgentID", "by" );
			mapper.Add( "DefaultCountyCode", "bz" );

			mapper.Add( "OutsideCountyEmployees", "ca" );
			mapper.Add( "RemitterNumber", "cb" );
			mapper.Add( "DefaultBranchCode", "cc" );
			mapper.Add( "MagneticAuthorizationNumber", "cd" );
			mapper.Add( "OccupationalCode", "ce" );
			mapper.Add( "DefaultAreaCode", "cf" );
			mapper.Add( "DefaultUnitCode", "cg" );
			mapper.Add( "DefaultWagePlanCode", "ch" );
			mapper.Add( "LocationCode", "ci" );

			mapper.Add( "MultiCountyIndicator", "cj" );
			mapper.Add( "MultiWorkSite1Location", "ck" );
			mapper.Add( "MultiWorkSite1Indicator", "cl" );
			mapper.Add( "EFTIndicator", "cm" );
			mapper.Add( "DefaultUnitNumber", "cn" );
			mapper.Add( "DefaultIndustryCode", "co" );
			mapper.Add( "FilingEntityCode", "cp" );
			mapper.Add( "SutaVoucherPayments", "cq" );
			mapper.Add( "WCEmployerNumber", "cr" );
			mapper.Add( "DefaultWorkSite", "cs" );
			mapper.Add( "ProviderID", "ct" );
			mapper.Add( "DefaultWCClassCode", "cu" );
			mapper.Add( "EmployerAssessmentRate", "cv" );
			mapper.Add( "InterestDue", "cw" );
			mapper.Add( "PreviousOverpayment", "cx" );
			mapper.Add( "PreviousUnderpayment", "cy" );
			mapper.Add( "PenaltiesDue", "cz" );
			mapper.Add( "DefaultSeasonalCode", "da" );
			mapper.Add( "SutaRemittanceAmount", "db" );
			mapper.Add( "SutaWageBase", "dc" );
			mapper.Add( "State", "dd" );
			mapper.Add( "CompanyStateW2Info", "de" );
			mapper.Add( "StateW2ID", "df" );
			mapper.Add( "DisabilityPlanTypeCode", "dg" );
			mapper.Add( "PrivateDisabilityPlanNumber", "dh" );
			mapper.Add( "CompanyLocalW2Info", "di" );
			mapper.Add( "LocalW2ID", "dj" );
			mapper.Add( "LocalCode", "dk" );
			mapper.Add( "MunicipalityCode", "dl" );

			mapper.Add( "CompanyContribution401kInfo", "dm" );
			mapper.Add( "PlanNumber", "dn" );
			mapper.Add( "FileDescription", "do" );
			mapper.Add( "ContributionLabel1", "dp" );
			mapper.Add( "ContributionLabel2", "dq" );
			mapper.Add( "ContributionLabel3", "dr" );
			mapper.Add( "ContributionLabel4", "ds" );
			mapper.Add( "ContributionLabel5", "dt" );
			mapper.Add( "ContributionLabel6", "du" );
			mapper.Add( "ContributionStartDate", "dv" );
			mapper.Add( "ContributionEndDate", "dw" );
			mapper.Add( "CycleDate", "dx" );
			mapper.Add( "ContributionIndicator", "dy" );
			mapper.Add( "PayCheckDate", "dz" );
			mapper.Add( "DefaultRule144Indicator", "ea" );
			mapper.Add( "DefaultUnionIndicator", "eb" );
			mapper.Add( "DefaultEligibilityIndicator", "ec" );
			mapper.Add( "DefaultKeyEmployeeIndicator", "ed" );
			mapper.Add( "DefaultPayrollFrequency", "ee" );

			mapper.Add( "Type", "ef" );
			mapper.Add( "Company1099Info", "eg" );
			mapper.Add( "TransmitterControlCode", "eh" );
			mapper.Add( "ReplacementAlphaCharacters", "ei" );
			mapper.Add( "DefaultPayerOfficeCode", "ej" );
			mapper.Add( "LastYearIndicator", "ek" );
			mapper.Add( "PayerNameControl", "el" );
			mapper.Add( "DefaultProRataIndicator", "em" );
			mapper.Add( "EINType", "en" );
			mapper.Add( "CompanyChildSupportInfo", "eo" );
			mapper.Add( "ServiceClassCode", "ep" );
			mapper.Add( "MessageAuthenticationCode", "eq" );
			mapper.Add( "PriorityCode", "er" );
			mapper.Add( "OriginABA", "es" );
			mapper.Add( "DestinationABA", "et" );
			mapper.Add( "OriginName", "eu" );
			mapper.Add( "DestinationName", "ev" );
			mapper.Add( "TransmissionDate", "ew" );
			mapper.Add( "EffectiveEntryDate", "ex" );
			mapper.Add( "FileIdModifier", "ey" );
			mapper.Add( "DiscretionaryData", "ez" );
			mapper.Add( "TransactionNumber", "fa" );
			mapper.Add( "CheckDigit", "fb" );
			mapper.Add( "OriginAccountNumber", "fc" );
			mapper.Add( "GroupControlNumber", "fd" );
			mapper.Add( "TransactionControlNumber", "fe" );
			mapper.Add( "PayrollTaxDeposits", "ff" );

			mapper.Add( "TaxDeposit", "fg" );
			mapper.Add( "AmountWithheld", "fh" );
			mapper.Add( "AmountDeposited", "fi" );
			mapper.Add( "WagesPaidDate", "fj" );
			mapper.Add( "Employees", "fk" );

			// Prefixed names such as "orSSN" are separate keys from "SSN". Because words are
			// matched whole, each keeps its own code and neither affects the other.
			mapper.Add( "Employee", "fl" );
			mapper.Add( "SSN", "fm" );
			mapper.Add( "orSSN", "fn" );
			mapper.Add( "LastName", "fo" );
			mapper.Add( "orLastName", "fp" );
			mapper.Add( "FirstName", "fq" );

			mapper.Add( "orFirstName", "fr" );
			mapper.Add( "MiddleName", "fs" );
			mapper.Add( "orMiddleName", "ft" );
			mapper.Add( "eAddress1", "fu" );
			mapper.Add( "eAddress2", "fv" );
			mapper.Add( "eCity", "fw" );
			mapper.Add( "eState", "fx" );
			mapper.Add( "eZip", "fy" );
			mapper.Add( "eZipExtension", "fz" );
			mapper.Add( "BirthDate", "ga" );
			mapper.Add( "HireDate", "gb" );
			mapper.Add( "TerminationDate", "gc" );
			mapper.Add( "MaritalStatus", "gd" );
			mapper.Add( "Gender", "ge" );
			mapper.Add( "HealthInsuranceAvailableIndicator", "gf" );
			mapper.Add( "HealthInsuranceAvailableDate", "gg" );
			mapper.Add( "HealthInsuranceIndicator", "gh" );
			mapper.Add( "HealthInsuranceAmount", "gi" );

			mapper.Add( "DependentHealthInsuranceAvailableIndicator", "gj" );
			mapper.Add( "DependentHealthInsuranceCoveredIndicator", "gk" );
			mapper.Add( "DriversLicenseNumber", "gl" );
			mapper.Add( "Suffix", "gm" );
			mapper.Add( "eCountyCode", "gn" );
			mapper.Add( "eCountryCode", "go" );
			mapper.Add( "eForeignPostal", "gp" );
			mapper.Add( "eForeignCountryName", "gq" );
			mapper.Add( "eForeignState", "gr" );
			mapper.Add( "HourlySalary", "gs" );
			mapper.Add( "Salary", "gt" );
			mapper.Add( "SalaryFrequency", "gu" );

			mapper.Add( "eHomePhone", "gv" );
			mapper.Add( "eWorkPhone", "gw" );
			mapper.Add( "eWorkPhoneExt", "gx" );
			mapper.Add( "Occupation", "gy" );
			mapper.Add( "StateEmployed", "gz" );
			mapper.Add( "IncomeTaxCreditIndicator", "ha" );
			mapper.Add( "NewHireIndicator", "hb" );
			mapper.Add( "SpouseSSN", "hc" );
			mapper.Add( "PRSerialNumber", "hd" );
			mapper.Add( "OfficerIndicator", "he" );

			mapper.Add( "FederalW2", "hf" );
			mapper.Add( "FederalWages", "hg" );
			mapper.Add( "orFederalWages", "hh" );
			mapper.Add( "FederalTaxWithheld", "hi" );
			mapper.Add( "orFederalTaxWithheld", "hj" );
			mapper.Add( "SocialSecurityWages", "hk" );
			mapper.Add( "orSocialSecurityWages", "hl" );
			mapper.Add( "SocialSecurityTaxWithheld", "hm" );
			mapper.Add( "orSocialSecurityTaxWithheld", "hn" );
			mapper.Add( "MedicareWages", "ho" );
			mapper.Add( "orMedicareWages", "hp" );
			mapper.Add( "MedicareTaxWithheld", "hq" );
			mapper.Add( "orMedicareTaxWithheld", "hr" );
			mapper.Add( "SocialSecurityTips", "hs" );
			mapper.Add( "orSocialSecurityTips", "ht" );
			mapper.Add( "AllocatedTips", "hu" );
			mapper.Add( "orAllocatedTips", "hv" );
			mapper.Add( "AdvancedEarnedIncomeCredit", "hw" );
			mapper.Add( "orAdvancedEarnedIncomeCredit", "hx" );
			mapper.Add( "DependentCareBenefits", "hy" );

			mapper.Add( "orDependentCareBenefits", "hz" );
			mapper.Add( "NonQualifiedPlan457", "ia" );
			mapper.Add( "orNonQualifiedPlan457", "ib" );
			mapper.Add( "NonQualifiedPlanNot457", "ic" );
			mapper.Add( "orNonQualifiedPlanNot457", "id" );
			mapper.Add( "StatutoryEmployeeIndicator", "ie" );
			mapper.Add( "orStatutoryEmployeeIndicator", "if" );
			mapper.Add( "RetirementPlanIndicator", "ig" );
			mapper.Add( "orRetirementPlanIndicator", "ih" );
			mapper.Add( "ThirdPartySickPayIndicator", "ii" );
			mapper.Add( "orThirdPartySickPayIndicator", "ij" );
			mapper.Add( "PuertoRicoWages", "ik" );
			mapper.Add( "PuertoRicoCommisions", "il" );

			mapper.Add( "PuertoRicoAllowances", "im" );
			mapper.Add( "PuertoRicoTips", "in" );
			mapper.Add( "PuertoRicoTotalIncome", "io" );
			mapper.Add( "PuertoRicoTaxWithheld", "ip" );
			mapper.Add( "RetirementFundAnnualContributions", "iq" );
			mapper.Add( "VIGuamOtherWages", "ir" );
			mapper.Add( "VIGuamOtherTaxWithheld", "is" );

			// Short generic names such as "Amount", "Code" and "Type" are mapped wherever they
			// appear as a whole word in a mapped position, not only inside the elements listed
			// near them here.
			mapper.Add( "Box12", "it" );
			mapper.Add( "Amount", "iu" );
			mapper.Add( "Code", "iv" );
			mapper.Add( "orAmount", "iw" );

			mapper.Add( "Canada", "ix" );
			mapper.Add( "CanadaWages", "iy" );
			mapper.Add( "CanadaIncomeTax", "iz" );
			mapper.Add( "CPP", "ja" );
			mapper.Add( "QPP", "jb" );
			mapper.Add( "CanadaEI", "jc" );
			mapper.Add( "RPP", "jd" );
			mapper.Add( "CanadaEIInsurableEarnings", "je" );
			mapper.Add( "PPPensionableEarnings", "jf" );
			mapper.Add( "PPExemptCodeIndicator", "jg" );
			mapper.Add( "EIExemptCodeIndicator", "jh" );
			mapper.Add( "CanadaUnionDues", "ji" );
			mapper.Add( "CanadaCharitableDonations", "jj" );
			mapper.Add( "PPRegistrationNumber", "jk" );
			mapper.Add( "CanadaPensionAdjustment", "jl" );
			mapper.Add( "CanadaEmploymentCode", "jm" );

			mapper.Add( "OtherInformation", "jn" );
			mapper.Add( "InfoAmount", "jo" );

			mapper.Add( "Suta", "jp" );
			mapper.Add( "QuarterlySutaWages", "jq" );
			mapper.Add( "AnnualSutaWages", "jr" );
			mapper.Add( "QuarterlyTaxableWages", "js" );
			mapper.Add( "AnnualTaxableWages", "jt" );
			mapper.Add( "WeeksWorked", "ju" );
			mapper.Add( "HoursWorked", "jv" );
			mapper.Add( "WorkedOn12th1", "jw" );
			mapper.Add( "WorkedOn12th2", "jx" );
			mapper.Add( "WorkedOn12th3", "jy" );
			mapper.Add( "QuarterlySutaExcessWages", "jz" );
			mapper.Add( "AnnualSutaExcessWages", "ka" );
			mapper.Add( "QuarterlyTipIncome", "kb" );
			mapper.Add( "UnitNumber", "kc" );
			mapper.Add( "IndustryCode", "kd" );
			mapper.Add( "HourlyWages", "ke" );
			mapper.Add( "OfficerTitle", "kf" );

			mapper.Add( "WCClassCode", "kg" );
			mapper.Add( "UnitCode", "kh" );
			mapper.Add( "WagePlanCode", "ki" );
			mapper.Add( "BranchCode", "kj" );
			mapper.Add( "AreaCode", "kk" );
			mapper.Add( "WorkSite", "kl" );
			mapper.Add( "SeasonalCode", "km" );

			mapper.Add( "StateW2", "kn" );
			mapper.Add( "AnnualStateWages", "ko" );
			mapper.Add( "AnnualStateTaxWithheld", "kp" );
			mapper.Add( "QuarterlyStateWages", "kq" );
			mapper.Add( "QuarterlyStateTaxWithheld", "kr" );
			mapper.Add( "StateW2Misc1", "ks" );
			mapper.Add( "StateW2Misc2", "kt" );
			mapper.Add( "StateW2MiscMoney1", "ku" );
			mapper.Add( "StateW2MiscMoney2", "kv" );
			mapper.Add( "StateW2MiscMoney3", "kw" );
			mapper.Add( "StateW2MiscMoney4", "kx" );

			mapper.Add( "LocalW2", "ky" );
			mapper.Add( "AnnualLocalWages", "kz" );
			mapper.Add( "AnnualLocalTaxWithheld", "la" );
			mapper.Add( "QuarterlyLocalWages", "lb" );
			mapper.Add( "QuarterlyLocalTaxWithheld", "lc" );

			mapper.Add( "Contribution401k", "ld" );
			mapper.Add( "ContributionStatusCode", "le" );
			mapper.Add( "FirstEligibleDate", "lf" );
			mapper.Add( "AlternateVestDate", "lg" );
			mapper.Add( "PayrollFrequency", "lh" );
			mapper.Add( "InsiderIndicator", "li" );
			mapper.Add( "Rule144Indicator", "lj" );
			mapper.Add( "EligibilityIndicator", "lk" );
			mapper.Add( "UnionIndicator", "ll" );
			mapper.Add( "KeyEmployeeIndicator", "lm" );
			mapper.Add( "HighlyCompensatedIndicator", "ln" );
			mapper.Add( "OwnerIndicator", "lo" );
			mapper.Add( "OwnerPercentage", "lp" );
			mapper.Add( "FamilyCode", "lq" );
			mapper.Add( "HoursPaid", "lr" );
			mapper.Add( "HoursPaidYTD", "ls" );
			mapper.Add( "GrossCompensation", "lt" );
			mapper.Add( "GrossCompensationYTD", "lu" );
			mapper.Add( "ExcludedCompensation", "lv" );
			mapper.Add( "ExcludedCompensationYTD", "lw" );
			mapper.Add( "SalaryDeferralAmount", "lx" );
			mapper.Add( "ProfitSharingAmount", "ly" );
			mapper.Add( "MatchAmount", "lz" );
			mapper.Add( "MatchAmountYTD", "ma" );
			mapper.Add( "ContributionAmount1", "mb" );
			mapper.Add( "ContributionAmount2", "mc" );
			mapper.Add( "ContributionAmount3", "md" );
			mapper.Add( "ContributionAmount4", "me" );
			mapper.Add( "ContributionAmount5", "mf" );
			mapper.Add( "ContributionAmount6", "mg" );
			mapper.Add( "LoanRepaymentID1", "mh" );
			mapper.Add( "LoanRepaymentAmount1", "mi" );
			mapper.Add( "LoanRepaymentID2", "mj" );
			mapper.Add( "LoanRepaymentAmount2", "mk" );
			mapper.Add( "LoanRepaymentID3", "ml" );
			mapper.Add( "LoanRepaymentAmount3", "mm" );
			mapper.Add( "LoanRepaymentID4", "mn" );
			mapper.Add( "LoanRepaymentAmount4", "mo" );
			mapper.Add( "LoanRepaymentID5", "mp" );
			mapper.Add( "LoanRepaymentAmount5", "mq" );
			mapper.Add( "BeforeTaxDeferralPercentage", "mr" );
			mapper.Add( "AfterTaxContributionPercentage", "ms" );
			mapper.Add( "NonDiscriminationTesting", "mt" );
			mapper.Add( "OtherDeduction", "mu" );
			mapper.Add( "DeductionAmount1", "mv" );
			mapper.Add( "DeductionAmount2", "mw" );
			mapper.Add( "DeductionAmount3", "mx" );
			mapper.Add( "OtherDeductionCode", "my" );
			mapper.Add( "ChildSupport", "mz" );
			mapper.Add( "CaseNumber", "na" );
			mapper.Add( "ChildSupportDate", "nb" );
			mapper.Add( "ChildSupportPayment", "nc" );
			mapper.Add( "MedicalSupportIndicator", "nd" );
			mapper.Add( "EmployeeID", "ne" );

			// Vendor names follow the same scheme. The v, c and e prefixes keep address fields
			// distinct from one another, since each prefixed name is a key of its own.
			mapper.Add( "Vendors", "nf" );
			mapper.Add( "Vendor", "ng" );
			mapper.Add( "TIN", "nh" );
			mapper.Add( "VendorName", "ni" );
			mapper.Add( "VendorName2", "nj" );
			mapper.Add( "TINType", "nk" );

			mapper.Add( "vAddress1", "nl" );
			mapper.Add( "vAddress2", "nm" );
			mapper.Add( "vCity", "nn" );
			mapper.Add( "vState", "no" );
			mapper.Add( "vZip", "np" );
			mapper.Add( "vZipExtension", "nq" );
			mapper.Add( "vForeignAddressIndicator", "nr" );
			mapper.Add( "vForeignCountry", "ns" );
			mapper.Add( "vCountryCode", "nt" );
			mapper.Add( "vCountryName", "nu" );
			mapper.Add( "vProvinceCode", "nv" );
			mapper.Add( "vStateTINNO", "nw" );
			mapper.Add( "vProvinceName", "nx" );

			mapper.Add( "Form1099", "ny" );
			mapper.Add( "PaymentAmount1", "nz" );
			mapper.Add( "PaymentAmount2", "oa" );
			mapper.Add( "PaymentAmount3", "ob" );
			mapper.Add( "PaymentAmount4", "oc" );
			mapper.Add( "PaymentAmount5", "od" );
			mapper.Add( "PaymentAmount6", "oe" );
			mapper.Add( "PaymentAmount7", "of" );
			mapper.Add( "PaymentAmount8", "og" );
			mapper.Add( "PaymentAmount9", "oh" );
			mapper.Add( "PaymentAmountA", "oi" );
			mapper.Add( "PaymentAmountB", "oj" );
			mapper.Add( "PaymentAmountC", "ok" );
			mapper.Add( "DistributionCode", "ol" );
			mapper.Add( "TaxableAmountNotDeterminedIndicator", "om" );
			mapper.Add( "IRASEPSIMPLEIndicator", "on" );
			mapper.Add( "TotalDistributionIndicator", "oo" );
			mapper.Add( "PercentageOfTotalDistribution", "op" );
			mapper.Add( "vStateTaxWithheld", "oq" );
			mapper.Add( "vLocalTaxWithheld", "or" );
			mapper.Add( "Under600Indicator", "os" );
			mapper.Add( "PayerOfficeCode", "ot" );
			mapper.Add( "SecondTINNotice", "ou" );
			mapper.Add( "DirectSalesIndicator", "ov" );

			mapper.Add( "Form1042", "ow" );
			mapper.Add( "Country1042", "ox" );
			mapper.Add( "State1042", "oy" );
			mapper.Add( "RecipientAccountNumber", "oz" );
			mapper.Add( "RecipientCode", "pa" );
			mapper.Add( "ProRateIndicator", "pb" );
			mapper.Add( "ForeignExemptionCode", "pc" );
			mapper.Add( "ForeignTaxRate", "pd" );
			mapper.Add( "ForeignGrossIncome", "pe" );
			mapper.Add( "ForeignNetIncome", "pf" );
			mapper.Add( "ForeignFederalTaxWithheld", "pg" );
			mapper.Add( "ForeignStateTaxWithheld", "ph" );
			mapper.Add( "ForeignAmountRepaid", "pi" );
			mapper.Add( "ForeignWithholdingAllowed", "pj" );
			mapper.Add( "IncomeCode", "pk" );
			mapper.Add( "CountryCode", "pl" );

			mapper.Add( "VendorID", "pm" );
			mapper.Add( "CompanyID", "pn" );
			mapper.Add( "IsSubmitter", "po" );

			// Reads back the code stored for "Value", so valmap follows the table; with the entry
			// added above it becomes "d".
			valmap = (string)mapper[ "Value" ];
		}
	}
}
