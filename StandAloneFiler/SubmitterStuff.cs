/*
 * Supports a tree-and-grid editor. NameAtts pairs a name with an attribute table, TXNode ties a
 * tree node to the XmlNode it edits, and MyGrid is a flex grid that edits cells from the keyboard.
 * When Enter commits a cell, MyGrid sums that column and writes the sum under the matching header
 * in a second MyGrid, totals2. It adds a column there if no header matches. totals2, nontotals and
 * changedbox must be assigned before Enter is pressed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace Syvetix.StandAloneFiler {
#region Helper Classes
	//helper class to grab the simpleName and att list off the editors
	internal class NameAtts {
		public string name;
		public Hashtable atts;
		public NameAtts(string name, Hashtable atts) {
			this.name = name;
			this.atts = atts;
		}
		/// <summary>
		/// Returns the text before "~", minus the one character just ahead of it, so "Wages ~2"
		/// gives "Wages". name must hold "~" at index 1 or later.
		/// </summary>
		public string sname {
			get {
				return name.Substring(0, name.IndexOf("~") - 1);
			}
		}

	}
	//treenode with an extra "savepoint" (xml node) for editor
	internal class TXNode : TreeNode  {
		/// <summary>
		/// The XmlNode this tree node stands for, fixed at construction and exposed read-only
		/// through XNode.
		/// </summary>
		private XmlNode xnode;
		public XmlNode XNode {
			get {
				return xnode;
			}
		}
		public TXNode(string s, XmlNode xnode): base(s) {
			this.xnode = xnode;
		}
	}

	//used in the editor class
	internal class MyGrid : AxMSFlexGridLib.AxMSFlexGrid {
		/// <summary>
		/// The cell whose highlight WipePrev resets, with X as the row and Y as the column.
		/// </summary>
		private Point prevSel;

		public MyGrid totals2;
		public TextBox changedbox;
		public ArrayList nontotals;
		public Point PrevSel {
			get {
				return prevSel;
			}
			set {
				prevSel = value;
			}
		}

		/// <summary>
		/// Moves to the stored cell to reset its colours to white and black, returns to the current
		/// cell, then stores the current cell so the next call resets that one.
		/// </summary>
		public void WipePrev() {
			int curRow = Row;
			int curCol = Col;
			Row = prevSel.X;
			Col = prevSel.Y;
			CellBackColor = Color.White;
			CellForeColor = Color.Black;
			Row = curRow;
			Col = curCol;
			prevSel = new Point(curRow, curCol);
		}

		public void Setgrid2(MyGrid totals2) {
			this.totals2 = totals2;
		}

		public ArrayList selected = new ArrayList();
		/// <summary>
		/// True while F2 editing is under way, so Backspace and Delete trim one character instead
		/// of clearing the cell. Escape, Enter and the arrow keys reset it.
		/// </summary>
		public bool midtype = false;

		public MyGrid() {	
			
		}
		//bah this is annoying, the built in scroll will throw the row off
		protected override void OnMouseWheel(MouseEventArgs e) {
			// The base handler is not called, so a wheel turn moves by a page: a negative Delta
			// pages down and a positive one pages up.
			if(e.Delta < 0) {
				SendKeys.Send("{PGDN}");
			} else {
				SendKeys.Send("{PGUP}");
			}
		}

		/// <summary>
		/// Takes the bottom edge of the last row and integer-divides it by 13. A last row at 240
		/// with height 30 gives 270 / 13 = 20.
		/// </summary>
		public int GetUsedHeight() {
			int i = get_RowPos(Rows - 1) + get_RowHeight(Rows - 1);
			i /= 13;
			return i;
		}

		public string this[int row, int col] {
			get {
				return get_TextMatrix(row, col);
			}
			set {
				this.set_TextMatrix(row, col, value);
			}
		}

		/// <summary>
		/// Leaves the current cell at row 0 of this column.
		/// </summary>
		public string GetColHeader(int col) {
			Row = 0;
			Col = col;
			return Text;
		}

		/// <summary>
		/// Sums rows 1 onward, so the header is skipped, and empty cells add 0. A whitespace-only
		/// or non-numeric cell makes the result NaN, and so does a column with no non-empty cell.
		/// "5", "", "2.5" gives 7.5, while "5", "abc" gives NaN.
		/// </summary>
		public double ColTotal(int col) {
			double tot = 0;
			bool hasnum = false;
			for(int i = 1; i < this.Rows; i++) {
				double x = 0;
				if(this[i, col] == "") {
					x = 0;
				} else {
					hasnum = true;
					try {
						string e = this[i, col].ToString();
						if((e == null) || (e.Trim().Length == 0)) {
							return double.NaN;
						} else {
							if(!double.TryParse(e, out x)) {
								return double.NaN;
							}
						}	
					} catch(Exception) {
						return double.NaN;
					}			
				}
				tot += x;
			}
			//if no one even set a value for the column
			//return a NaN.  I couldn't leave it at 0
			if(hasnum) {
				return tot;
			} else {
				return double.NaN;
			}

		}

		public void EditAll() {
			for(int i = 1; i < this.Rows; i++) {
				for(int j = 1; j < this.Cols; j++) {
					Row = i;
					Col = j;
					this.Enabled = true;
					//notice this is not editable, just enabled
					SelectionMode = MSFlexGridLib.SelectionModeSettings.flexSelectionFree;
				}
			}
		}

		private void DelAll() {
			try {
				this.Cursor = Cursors.WaitCursor;
			
				int curRow = Row;
				int curCol = Col;
				foreach(Point p in selected) {
					Row = p.X;
					Col = p.Y;
					this.Text = "";	
				}
				selected.Clear();
			} catch { 
				throw;
			} finally {
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns true for keys it consumes; other keys, including the arrows after the move
		/// below, fall through to the base handler.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData) {
			
			if(keyData == Keys.Escape) {
				midtype = false;
				return true;
			}

			if((keyData == Keys.Control) ||
				(keyData == Keys.Alt)) {
				return true;
			}

			if(keyData == Keys.Enter) {
				try {
					this.Cursor = Cursors.WaitCursor;
					// The committed text goes to changedbox before moving, and again after moving
					// so the box shows the new cell.
					changedbox.Text = this.Text;

					if(Row != this.Rows - 1) {
						Row += 1;
					}
					int curR = Row;
					int curC = Col;
					FocusRect = MSFlexGridLib.FocusRectSettings.flexFocusNone;
					ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollBarNone;
					ReTotalCol(Col);
					FocusRect = MSFlexGridLib.FocusRectSettings.flexFocusHeavy;
					ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollBarBoth;
					Row = curR;
					Col = curC;
					//turn off the midtype mode, went to a new cell
					midtype = false;
					changedbox.Text = this.Text;
					return true;
				} catch {
					throw;
				} finally {
					this.Cursor = Cursors.Default;
				}
			}

			// While midtype is set, Backspace drops the last character and Delete drops the first;
			// otherwise both clear the cell.
			if(keyData == Keys.Back) {
				if(midtype) {
					if(this.Text.Length > 0) this.Text = this.Text.Substring(0, this.Text.Length - 1);	
				} else {
					this.Text = "";
				}
				return true;
			}
			if(keyData == Keys.Delete) {
				//hack to catch up style deletes
				if(midtype) {
					if(this.Text.Length > 0) this.Text = this.Text.Substring(1);
				} else {
					this.Text = "";
				}
				return true;
			}

			if(keyData == Keys.F2) {
				midtype = true;
			}
			if((keyData == Keys.Left) ||
				(keyData == Keys.Right) ||
				(keyData == Keys.Down) ||
				(keyData == Keys.Up)) {
				midtype = false;
			}
			
			// Each arrow moves one cell unless it is already at the grid edge, so Left at column 0
			// leaves Col unchanged.
			if((keyData == Keys.Left) && (Col != 0)) {
				midtype = false;
				Col -= 1;
			}
			if((keyData == Keys.Right) && (Col != this.Cols - 1)) {
				midtype = false;
				Col += 1;
			}
			if((keyData == Keys.Up) && (Row != 0)) {
				midtype = false;
				Row -= 1;
			}
			if((keyData == Keys.Down) && (Row != this.Rows - 1)) {
				midtype = false;
				Row += 1;
			}
			
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Skips columns whose upper-cased header is in nontotals, so that list must hold
		/// upper-case names. The header is matched exactly against row 0 of totals2. A NaN total
		/// blanks row 1 of an existing column there; a number is written, adding a column headed by
		/// the same text when none matches.
		/// </summary>
		private void ReTotalCol(int colnum) {
			try {
				this.Cursor = Cursors.WaitCursor;
				// In row 0 the TextArray index equals the column number, so this is the header
				// text.
				string ss = get_TextArray(colnum);
				if(nontotals.Contains(ss.ToUpper())) {
					return;
				}
				//look for the header in the totals row
				int totcol = -1;
				for(int i = 0; i < totals2.Cols; i++) {
					if(totals2[0, i] == ss) {
						totcol = i;
						break;
					}
				}
				double val = ColTotal(colnum);
				if(double.IsNaN(val)) {
					//if we got back a NAN, just blank the cell
					if(totcol == -1) {
						return;
					} else {
						totals2[1, totcol] = "";
						return;
					}
				} else {
					//if the totals col doesn't have cell, make it
					if(totcol == -1) {
						totals2.Cols += 1;
						totcol = totals2.Cols - 1;
						totals2[0, totcol] = ss;
						totals2[1, totcol] = val.ToString();
					} else {
						totals2[1, totcol] = val.ToString();
					}
				}
			} catch {
				throw;
			} finally {
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// true enables the grid with a heavy focus rectangle and both scrollbars; false disables
		/// it and hides both. DoEvents lets the change repaint before the cursor is reset.
		/// </summary>
		public void Turn(bool b) {
			try {
				this.Cursor = Cursors.WaitCursor;
				if(b) {
					this.Enabled = true;
					FocusRect = MSFlexGridLib.FocusRectSettings.flexFocusHeavy;
					ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollBarBoth;
					Application.DoEvents();
				} else {
					this.Enabled = false;
					FocusRect = MSFlexGridLib.FocusRectSettings.flexFocusNone;
					ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollBarNone;
					Application.DoEvents();
				}
			} catch {
				throw;
			} finally {
				this.Cursor = Cursors.Default;
			}
		}
	}
#endregion
}
