/*
 * A window that loads the given URL in an embedded browser and closes itself when a fixed return
 * page finishes loading. The constructor builds the controls first and then clamps the window to
 * the screen. It starts navigation last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.StandAloneFiler
{
    public class EFPWebEditor94x : Form
    {
        // ReturnURL (URL-encoded) is the R parameter EFP94xCreator gives the editor page; the dialog closes on ReturnURI.
        public const string ReturnURL = "https%3A%2F%2Fcdn.vendor-online.example%2Fpage-resources%2Fform-data-saved.html";
        private const string ReturnURI = "https://cdn.vendor-online.example/page-resources/form-data-saved.html";

        private WebBrowser wbEditor;
        private string editURL;
        private IContainer components = null;

        public EFPWebEditor94x(string url, Rectangle screenbounds)
        {
            InitializeComponent();
            editURL = url;
            // Height and width are handled separately. On a 700-pixel-high screen the height
            // becomes round(700 × 0.75) = 525, and the width is untouched unless it also exceeds
            // the screen.
            if (Size.Height > screenbounds.Height)
                Size = new Size(Size.Width, (int)Math.Round((decimal)screenbounds.Height * 0.75M));
            if (Size.Width > screenbounds.Width)
                Size = new Size((int)Math.Round((decimal)screenbounds.Width * 0.75M), Size.Height);
            wbEditor.Navigate(editURL);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.wbEditor = new WebBrowser();
            this.SuspendLayout();
            // 
            // wbEditor
            // 
            this.wbEditor.Dock = DockStyle.Fill;
            this.wbEditor.Location = new Point(0, 0);
            this.wbEditor.MinimumSize = new Size(20, 20);
            this.wbEditor.Name = "wbEditor";
            this.wbEditor.Size = new Size(865, 777);
            this.wbEditor.TabIndex = 0;
            this.wbEditor.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wbEditor_DocumentCompleted);
            // 
            // EFPWebEditor94x
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(865, 777);
            this.Controls.Add(this.wbEditor);
            this.Name = "EFPWebEditor941";
            this.Text = "Advanced Editor";
            this.ResumeLayout(false);
        }

        private void wbEditor_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The full absolute URI must match exactly. The same page with a query string or
            // fragment does not match, and the window stays open.
            if (e.Url.AbsoluteUri == ReturnURI)
            {
                Close();
            }
        }
    }
}
