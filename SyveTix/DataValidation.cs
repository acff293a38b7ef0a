/*
 * Validate ignores its xml, schema and log file paths and always returns 0.
 */
namespace SyveTix
{
	internal class DataValidation {
		
		public static int Validate(string xmlfile, string schemafile, string logfile) {
			return 0;
		}
	}
}
