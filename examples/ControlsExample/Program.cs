/*
 * Puts each control of the controls library on one form, with data made here: a GPList of people
 * with a plain, a link and a drop-down column, a Finder2 over a small table with its linked text
 * box, a PSDFinder with a few PSD codes, and a button that asks for a date with a DateTimeWindow.
 * What the controls report is shown in the line at the bottom.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.Controls;

namespace ControlsExample
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }

    public class ExampleForm : Form
    {
        private readonly Label said = new Label();

        public ExampleForm()
        {
            Text = "Controls example";
            ClientSize = new Size(520, 330);
            BackColor = GPUtils.backColor;

            GPList list = new GPList();
            list.Location = new Point(10, 10);
            list.Size = new Size(500, 124);
            list.HighlightOnFocus = true;
            list.Columns.Add(new GPListPlainColumn("Name", 180, GPListItemTypes.Text));
            list.Columns.Add(new GPListLinkColumn("Code", null,
                delegate(IGPListColumn c, GPListRow r, int col) { Say("Code link clicked on " + (r == null ? "no row" : r[0])); },
                100, GPListItemTypes.Text));
            list.Columns.Add(new GPListDropDownColumn("Status", new object[] { "Open", "Closed" },
                delegate(IGPListColumn c, GPListRow r, int col) { Say("Status set to " + ((GPListDropDownColumn)c).ColumnText); },
                100, GPListItemTypes.Text));
            list.Rows.Add("Ann Lee", "A100", "Open");
            list.Rows.Add("Bob Ray", "B200", "Closed");
            list.Rows.Add("Cal Dunn", "C300", "Open");
            list.Rows.Add("Dee Moss", "D400", "Open");
            list.ItemSelected += delegate(string val, GPListRow row, int col) { Say("Selected " + val); };
            list.ItemDoubleClicked += delegate(string val, GPListRow row, int col) { Say("Double-clicked " + row[0]); };

            DataTable vendors = new DataTable("Vendors");
            vendors.Columns.Add("ID");
            vendors.Columns.Add("Vendor");
            vendors.Rows.Add("V01", "Acme Supply");
            vendors.Rows.Add("V02", "Blue Ridge Paper");
            vendors.Rows.Add("V03", "Cedar Office");
            TextBox vendor = new TextBox();
            vendor.Location = new Point(100, 150);
            vendor.Size = new Size(160, 20);
            Finder2 finder = new Finder2();
            finder.Location = new Point(264, 151);
            finder.Init(vendors, "Choose a vendor", true, FinderForm2.FinderStyles.GreatPlains, vendor);
            finder.FinderSelected += delegate(object sender, DataRow row) {
                vendor.Text = (string)row["Vendor"];
                Say("Vendor " + row["ID"] + " picked");
            };

            PSDFinder psd = new PSDFinder();
            psd.Location = new Point(100, 185);
            psd.InitializeWithPSDCodes(new Dictionary<string, string> {
                { "510101", "Philadelphia City (Philadelphia)" },
                { "700102", "Pittsburgh City (Allegheny)" },
                { "220201", "Harrisburg City (Dauphin)" },
                { "390301", "Allentown City (Lehigh)" },
                { "670101", "Lake Twp (Wayne)" }
            });
            psd.PSDCodeChanged += delegate(object sender, string code, string description) { Say("PSD " + code + " picked"); };

            Label date = new Label();
            date.Location = new Point(210, 225);
            date.Size = new Size(200, 23);
            date.TextAlign = ContentAlignment.MiddleLeft;
            Button askDate = new Button();
            askDate.Text = "Date...";
            askDate.Location = new Point(100, 225);
            askDate.Click += delegate {
                using (DateTimeWindow w = new DateTimeWindow("Choose the pay date and press OK")) {
                    w.ShowDialog(this);
                    date.Text = w.val ?? "(cancelled)";
                }
            };

            said.Location = new Point(10, 290);
            said.Size = new Size(500, 23);
            said.BorderStyle = BorderStyle.FixedSingle;
            said.BackColor = Color.White;

            Controls.Add(list);
            Controls.Add(Caption("Vendor:", 150));
            Controls.Add(vendor);
            Controls.Add(finder);
            Controls.Add(Caption("PSD:", 185));
            Controls.Add(psd);
            Controls.Add(Caption("Pay date:", 225));
            Controls.Add(askDate);
            Controls.Add(date);
            Controls.Add(said);
        }

        private static Label Caption(string text, int top)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(10, top);
            l.Size = new Size(85, 22);
            l.TextAlign = ContentAlignment.MiddleLeft;
            return l;
        }

        private void Say(string text)
        {
            said.Text = text;
        }
    }
}
