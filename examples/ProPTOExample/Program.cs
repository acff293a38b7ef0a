// Example of 009 (Syvetix.ProPTO.Utils): the ProPTO helpers on input it makes. The key check asks the licence
// server (the "ProPTOWebServices" setting; the stand-in in stubs/Services refuses) about the expired key.
// Usage: MONO_IOMAP=all mono ProPTOExample.exe [output folder]
using System;
using System.Data;
using System.IO;
using System.Web.UI.WebControls;
using Syvetix.ProPTO;

namespace ProPTOExample
{
    public static class Program
    {
        // Company 0, updates expired on 2000-01-02: a key that is no longer valid.
        private const string ExpiredKey = "AAZ54-UCW4K-YCDFZ";

        public static int Main(string[] args)
        {
            Console.WriteLine("Hours/Week -> " + Utils.GetRateIdFromText("Hours/Week"));
            Console.WriteLine("month ends -> " + Utils.GetSpanFromText("month ends") + " -> " + Utils.GetTextFromSpan("MONEND"));
            Console.WriteLine("type 3 -> " + Utils.GetEmpTypeName(3));
            Console.WriteLine("0.25 year -> " + Utils.GetMonthsFromFractionalYear(0.25m) + " months");

            string error;
            string[,] keys = { { "too short", "AAZ54-UCW4K" }, { "bad check symbol", ExpiredKey.Substring(0, 16) + "A" },
                { "expired", ExpiredKey } };
            for (int i = 0; i < keys.GetLength(0); i++)
            {
                bool eligible = Utils.ProPTOEligibleForUpdates(keys[i, 1], out error);
                Console.WriteLine(keys[i, 0] + " key " + keys[i, 1] + ": " + (eligible ? "eligible for updates" : error));
            }

            DataTable hours = new DataTable();
            hours.Columns.Add("Name");
            hours.Columns.Add("Hours");
            hours.Rows.Add("Ann Lee", "40");
            hours.Rows.Add("Bo Diaz", "32.5");
            DataGrid grid = new DataGrid { AutoGenerateColumns = false, DataSource = hours };
            grid.Columns.Add(new BoundColumn { HeaderText = "Employee", DataField = "Name" });
            grid.Columns.Add(new BoundColumn { HeaderText = "Hours", DataField = "Hours" });
            grid.DataBind();
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "ProPTOExample");
            Directory.CreateDirectory(folder);
            string file = Utils.WriteGridToExcel("hours", Path.Combine(folder, "report.aspx"), grid, "Hours this week");
            Console.WriteLine("grid -> " + Path.Combine(folder, file));
            Console.Write(File.ReadAllText(Path.Combine(folder, file)));
            return 0;
        }
    }
}
