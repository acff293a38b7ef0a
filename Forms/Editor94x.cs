/*
 * Shows each FormBox element that has a BoxID attribute from a GSF XML file as a grid row, with
 * the box ID read-only beside its editable text. On Save it writes the edited text back into the
 * same XML nodes and then into the file. ProcessAndSave instead overwrites the file with bytes it
 * is given. When processOnly is true or the file is absent, no document is loaded and the grid
 * stays empty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Syvetix.Forms
{
    /// <summary>
    /// The 940/941 return editor: the form boxes (FormBox elements, by BoxID) of a return's GSF file, each
    /// with its value to edit. ProcessAndSave writes a GSF to the editor's file; Save writes the edited boxes.
    /// </summary>
    public class Editor94x : Form
    {
        private string formType;
        private string gsfFile;
        private XmlDocument gsf;
        private DataGridView boxes;
        private Button save;
        private Button cancel;

        public Editor94x(string formType, string inputXml, string gsfFile, bool processOnly)
        {
            this.formType = formType;
            this.gsfFile = gsfFile;
            InitializeComponent();
            if (!processOnly && File.Exists(gsfFile))
            {
                gsf = new XmlDocument();
                // A null resolver keeps Load from fetching any external DTDs or entities the file
                // names.
                gsf.XmlResolver = null;
                gsf.Load(gsfFile);
                foreach (XmlNode box in gsf.SelectNodes("//FormBox[@BoxID]"))
                {
                    // Rows.Add returns the new row's index. The row's Tag keeps its XmlNode, which
                    // is how save_Click finds the node to write back to.
                    boxes.Rows[boxes.Rows.Add(box.Attributes["BoxID"].Value, box.InnerText)].Tag = box;
                }
            }
        }

        /// <summary>
        /// Writes the GSF bytes to the editor's file.
        /// </summary>
        public void ProcessAndSave(byte[] gsfBytes)
        {
            // FileMode.Create truncates an existing file, so the old contents are fully replaced
            // rather than partly overwritten.
            using (FileStream fs = new FileStream(gsfFile, FileMode.Create))
            {
                fs.Write(gsfBytes, 0, gsfBytes.Length);
            }
        }

        private void InitializeComponent()
        {
            this.boxes = new DataGridView();
            this.save = new Button();
            this.cancel = new Button();
            this.boxes.AllowUserToAddRows = false;
            this.boxes.AllowUserToDeleteRows = false;
            this.boxes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.boxes.Columns.Add("Box", "Box");
            this.boxes.Columns.Add("Value", "Value");
            this.boxes.Columns[0].ReadOnly = true;
            this.boxes.Columns[0].Width = 240;
            this.boxes.Columns[1].Width = 200;
            this.boxes.Location = new System.Drawing.Point(8, 8);
            this.boxes.Size = new System.Drawing.Size(484, 320);
            this.save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.save.Location = new System.Drawing.Point(336, 336);
            this.save.Text = "Save";
            this.save.Click += new EventHandler(this.save_Click);
            this.cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancel.DialogResult = DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(417, 336);
            this.cancel.Text = "Cancel";
            this.AcceptButton = this.save;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(500, 368);
            this.Controls.Add(this.boxes);
            this.Controls.Add(this.save);
            this.Controls.Add(this.cancel);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Form " + formType;
        }

        private void save_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being typed in; without it that cell's new
            // value would be missed.
            boxes.EndEdit();
            foreach (DataGridViewRow row in boxes.Rows)
            {
                ((XmlNode)row.Tag).InnerText = Convert.ToString(row.Cells[1].Value);
            }
            gsf.Save(gsfFile);
            this.DialogResult = DialogResult.OK;
        }
    }
}
