// Example of 007 (Syvetix.GPUtils): connects to the accounting package's SQL Server and prints the company,
// its version and one employee with the address, as the classes read them.
// Usage: GPUtilsExample.exe ["connection string with Initial Catalog=<company database>" [employee id]]
// Without a connection string it tries the package's sample company TWO on this machine's default instance.
using System;
using System.Data.SqlClient;
using Syvetix;
using Syvetix.GPUtils;

namespace GPUtilsExample
{
    public static class Program
    {
        public const string DefaultConnection =
            "Data Source=127.0.0.1;Initial Catalog=TWO;Integrated Security=SSPI;Connect Timeout=5";

        public static int Main(string[] args)
        {
            string connection = args.Length > 0 ? args[0] : DefaultConnection;
            using (SqlConnection con = new SqlConnection(connection))
            {
                try
                {
                    con.Open();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Cannot reach the SQL Server \"" + con.DataSource + "\": " + ex.Message);
                    return 1;
                }

                try
                {
                    Print(con, args.Length > 1 ? args[1] : null);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    return 2;
                }
                return 0;
            }
        }

        private static void Print(SqlConnection con, string employeeID)
        {
            Company company = new Company(con);
            company.Fill();
            Console.WriteLine("Company: " + company.CompanyName + " (" + company.InterID + ", id " + company.CompanyID + ")");
            Console.WriteLine("Version: " + company.Version);

            if (employeeID == null)
                employeeID = SqlUtils.ExecuteScalar("SELECT MIN(EMPLOYID) FROM UPR00100", con) as string;
            if (employeeID == null)
            {
                Console.WriteLine("Employee: none");
                return;
            }
            Employee employee = new Employee(employeeID.Trim(), con);
            employee.Fill();
            EmployeeAddress address = employee.Address;
            Console.WriteLine("Employee: " + employee.EmployeeID + " " + employee.FirstName + " " + employee.LastName +
                ", hired " + employee.HireDate.ToShortDateString() + ", " + address.Address1 + ", " + address.City + " " +
                address.State + " " + address.Zip);
        }
    }
}
