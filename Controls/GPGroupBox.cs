/*
 * Draws a one-pixel border in a settable colour around a panel. It forces repaints on resize and
 * on vertical scrolling so the border is drawn again at the visible edges.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syvetix.Controls
{
	/// <summary>
	/// Summary description for GPGroupBox.
	/// </summary>
	public class GPGroupBox : System.Windows.Forms.Panel
	{
	    private const int WM_HSCROLL = 0x114;
        private const int WM_VSCROLL = 0x115;
        private System.ComponentModel.Container components = null;

		private Color bordercolor=GPUtils.borderColor;
        public GPGroupBox()
		{			
			InitializeComponent();
		}

        /// <summary>
        /// Invalidates the whole panel so the border is redrawn at the new edges rather than left
        /// at the old size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }
				
		public Color Bordercolor
		{
			get{ return bordercolor; }
			set{ bordercolor=value; Invalidate(); }
		}

		protected override void WndProc(ref Message m)
		{
            // A vertical scroll message triggers an immediate full repaint, after the base
            // handling, so the border is drawn again while scrolling.
			base.WndProc (ref m);

            if (m.Msg == WM_VSCROLL)
            {
                Refresh();
            }
		}
		
		protected override void OnPaint(PaintEventArgs pevent)
		{
			lock(this)
			{
				base.OnPaint(pevent);
				Graphics g = pevent.Graphics;
				// The size is reduced by one because a one-pixel rectangle covers width plus one
				// pixels; for a 100 by 50 panel the border spans pixels 0 to 99 across and 0 to 49
				// down.
				Rectangle r = new Rectangle(0,0,Width-1,Height-1);
				using (Pen pen = new Pen(bordercolor, 1)) g.DrawRectangle(pen, r);
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		
		#endregion
	}
}
