/*
 * Shows a scrolling list of PillBoxControl2 boxes, one per FilingInfo, and lets the user filter
 * them, tick them and build or submit the ticked ones. Init replaces the whole list and hooks
 * every box's check event. Filter, FilterOnlySelected and SetHolderCheckState change which boxes
 * are visible or ticked. Build walks the ticked boxes, collects their results and can be stopped
 * by CancelBuild or by the user after an error. Each check change recomputes Buildable and raises
 * PillBoxCheckChanged, and checkState keeps a ticked flag per filter key.
 */
namespace Syvetix {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Syvetix.StandAloneFiler;

	public class PillBoxHolder : Panel {
		public PillBoxHolder() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.BackColor = Color.White;

			webService = new StandAloneFiler.com.syvetix.www2.GSService();

			checkState = new System.Collections.Hashtable();

			//Initialize labels
			lbNoneSelected = new Label();
			lbNoneSelected.BackColor = Color.Transparent;
			lbNoneSelected.Font = new Font("Arial", 9.75f, FontStyle.Bold);
			lbNoneSelected.Text = "No files have been selected to be built.  Please use the Filter option above in order to view files which can be built.";
			lbNoneSelected.Size = new Size(528, 32);
			lbNoneSelected.Location = new Point(0, 80);
			
			lbNoData = new Label();
			lbNoData.BackColor = Color.Transparent;
			lbNoData.Font = new Font("Arial", 9.75f, FontStyle.Bold);
			lbNoData.Text = "We were unable to find any data in your system that you are authorized to e-file.";
			lbNoData.Size = new Size(400, 48);
			// Centred on the panel height at construction time: a 148-pixel-high panel gives y =
			// (148 - 48) / 2 = 50.
			lbNoData.Location = new Point(0, (Size.Height - 48) / 2);
		}

		public FilingInfo[] Build() {
			Cursor = Cursors.WaitCursor;

			ArrayList files = new ArrayList();
			bool notistopped = false;
			buildCancelled = false;
			int checkedBoxes = 0;
			// Counts the ticked boxes first so the loop below knows whether any are still to come
			// after one that fails.
			for (int j = Controls.Count - 1; j >= 0; j--) {
				PillBoxControl2 pbc = Controls[j] as PillBoxControl2;
				if (pbc != null && pbc.CheckedForBuild) {
					checkedBoxes++;
				}
			}

			// Walks the collection from the last index down, the same end Init scrolls to after
			// loading.
			for (int i = Controls.Count - 1; i >= 0; i--) {
				// Set by CancelBuild, which can only run while the DoEvents calls below pump
				// messages.
				if (buildCancelled) {
					break;
				}
				PillBoxControl2 pbc = Controls[i] as PillBoxControl2;
				if (pbc == null) {
					continue;
				}

				// A box hidden by a filter but still ticked is shown again so
				// ScrollControlIntoView can bring it into view.
				if (!pbc.Visible && pbc.CheckedForBuild) {
					pbc.Visible = true;
				}
				this.ScrollControlIntoView(pbc);
				FilingInfo fi = pbc.Build();

				if (fi != null) {
					checkedBoxes--;
					files.Add(fi);
					// Asks only while more boxes remain. With 3 ticked boxes and errors in the
					// first, 2 remain and the user is asked. If the user answers Yes, notistopped
					// stops any further prompts. Errors in the last box never prompt, because the
					// count is then 0.
					if (fi.ErrorCount > 0 && pbc.CheckedForBuild && checkedBoxes > 0) {
						if (!notistopped && DialogResult.No == MessageBox.Show(string.Format("Errors were encountered while building {0}.  Continue processing?", fi.FullTaxType), "Continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)) {
							break;
						}
						notistopped = true;
					}
					Application.DoEvents();
					Application.DoEvents();
				}
			}

			Cursor = Cursors.Default;

			FilingInfo[] ret = (FilingInfo[])files.ToArray(typeof(FilingInfo));
			return ret;
		}

		public void Filter(string taxtype) {
			// Any value containing "SELECTED", in any case, shows only ticked boxes; everything
			// else is treated as a tax type.
			if (taxtype != null && taxtype.ToUpper().IndexOf("SELECTED") != -1) {
				FilterOnlySelected();
			} else {
				filter(taxtype, false);
			}
		}

		public void FilterOnlySelected() {
			filter(null, true);
		}

		private void filter(string taxtype, bool onlySelected) {
			// The panel is hidden and its layout suspended while visibility changes, then
			// everything is restored at the end.
			this.Visible = false;
			SuspendLayout();
			AutoScroll = false;
			int shownControls = 0;
			for (int i = 0; i < this.Controls.Count; i++) {
				PillBoxControl2 pillBox = this.Controls[i] as PillBoxControl2;
				if (pillBox == null) {
					continue;
				}
				// A null value or one containing "ALL" shows every box; otherwise the box's
				// TaxType must match exactly, case included.
				bool showAll = (taxtype == null || taxtype.ToUpper().IndexOf("ALL") != -1);
				bool show = string.Compare(pillBox.FilingInfo.TaxType, taxtype) == 0;
				if (onlySelected) {
					pillBox.Visible = pillBox.CheckedForBuild;
					if (pillBox.CheckedForBuild) {
						shownControls++;
					}
				} else {
					pillBox.Visible = showAll ? true : show;
				}
			}
			// shownControls is only counted in selected mode, so the "none selected" label can
			// never appear for a tax-type filter.
			if (shownControls == 0 && onlySelected) {
				Controls.Remove(watermark);
				Controls.Remove(lbNoData);
				Controls.Add(lbNoneSelected);
				lbNoneSelected.BringToFront();
			} else {
				Controls.Remove(lbNoData);
				Controls.Remove(lbNoneSelected);
				Controls.Add(watermark);
				watermark.SendToBack();
			}
				
			ResumeLayout();
			AutoScroll = true;
			this.Visible = true;
		}

		public bool HaveBeenSubmitted() {
			// Returns true when there are no pill boxes at all.
			bool all = true;
			foreach (Control o in this.Controls) {
				if (o is PillBoxControl2) {
					PillBoxControl2 pbc = (PillBoxControl2)o;
					if (!pbc.BeenSubmitted) {
						all = false;
					}
				}
			}
			return all;
		}

		public void SetHolderCheckState(bool selected, string filter) {
			// "ALL" or null applies to every box. Otherwise only boxes whose TaxType matches
			// exactly are set, or, with a "SELECTED" filter, the visible ones.
			bool all = filter == null || filter.ToUpper().IndexOf("ALL") != -1;
			foreach (Control o in this.Controls) {
				PillBoxControl2 pbc = o as PillBoxControl2;
				if (pbc == null) {
					continue;
				}
				
				bool shown = false;
				if (string.Compare(pbc.FilingInfo.TaxType, filter) == 0 || (filter != null && filter.ToUpper().IndexOf("SELECTED") != -1 && pbc.Visible)) {
					shown = true;
				}

				if (all || shown) {
					pbc.CheckedForBuild = selected;
				}
			}

			Hashtable tres;

			if (all) {
				// A new table is filled instead of writing into checkState while its Keys are
				// being enumerated, which the enumerator does not allow. Only keys already present
				// are kept.
				tres = new Hashtable();
				foreach (string s in checkState.Keys) {
					tres[s] = selected;
				}
				checkState = tres;
			} else {
				// Records the flag under the filter text itself, so a "SELECTED" value also
				// becomes a key.
				checkState[filter] = selected;
			}
		}

		public System.Collections.Hashtable CheckState {
			get {
				// Returns the live table, so callers see later changes.
				return checkState;
			}
		}

		public void Init(FilingInfo[] fis, Syvetix.Registration.RegistrationInfo ri, bool forsubmit) {
			try {
				this.Cursor = Cursors.WaitCursor;
				//set if this is a submission or a build.
				this.forsubmit = forsubmit;

				Visible = false;
				SuspendLayout();
				AutoScroll = false;
				// Old boxes are unhooked and disposed before Clear so they no longer raise events
				// into this holder. Clear also removes the watermark and labels, which are added
				// back below.
				for (int j = Controls.Count - 1; j >= 0; j--) {
					PillBoxControl2 old = Controls[j] as PillBoxControl2;
					if (old != null) {
						old.BuildCheckChanged -= new EventHandler(pbc_BuildCheckChanged);
						old.Dispose();
					}
				}
				this.Controls.Clear();
				System.Collections.Generic.List<Control> tres = new System.Collections.Generic.List<Control>();

				SyveTix.InternalDll iddll = new SyveTix.InternalDll();
				for (int i = 0; fis != null && i < fis.Length; i++) {
					FilingInfo fi = fis[i];

						PillBoxControl2 pbc = new PillBoxControl2(fi, ri, forsubmit);
						pbc.Dock = DockStyle.Top;
						pbc.CheckedForBuild = false;
						pbc.BuildCheckChanged += new EventHandler(pbc_BuildCheckChanged);
						tres.Add(pbc);
				}

				// Orders the new boxes using the controls' own comparison before they are added in
				// one call.
				tres.Sort();
				Controls.AddRange(tres.ToArray());

				if (fis == null || fis.Length == 0) {
					Controls.Remove(lbNoneSelected);
					Controls.Add(lbNoData);
				} else {
					Controls.Add(watermark);
					watermark.SendToBack();
				}
				AutoScroll = true;
				ResumeLayout();
				Visible = true;

				if (fis != null && fis.Length > 0) {
					// Only ever set to true here; pbc_BuildCheckChanged is what clears it.
					buildable = true;
				}
				if (tres.Count > 0) {
					this.ScrollControlIntoView(tres[tres.Count - 1]);
				}
			} catch (Exception e) {
				// Any failure is wrapped with the original as inner exception, and the finally
				// block still restores the cursor.
				throw new Exception("An error occurred during initialization of the file listings.", e);
			} finally {
				this.Cursor = Cursors.Default;
			}
		}

		public void CancelBuild(object sender, EventArgs ea) {
			buildCancelled = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.watermark = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			//
			// watermark
			//
			this.watermark.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.watermark.Location = new System.Drawing.Point(17, 17);
			this.watermark.Name = "watermark";
			this.watermark.Size = new System.Drawing.Size(32, 32);
			this.watermark.TabIndex = 0;
			this.watermark.TabStop = false;
			this.watermark.Visible = false;
			//
			// PillBoxHolder
			//
			this.AutoScroll = true;
			this.Controls.Add(this.watermark);
			this.ResumeLayout(false);

		}
		#endregion

		#region Fields

		private bool buildCancelled;
		private System.Collections.Hashtable checkState;
		private System.Windows.Forms.PictureBox watermark = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Syvetix.StandAloneFiler.com.syvetix.www2.GSService webService;
		private System.Windows.Forms.Label lbNoneSelected;
		private bool forsubmit = true;
		private System.Windows.Forms.Label lbNoData;
		private bool buildable = false;

		#endregion Fields 

		#region Properties

		public bool Buildable {
			get {
				return buildable;
			}
		}

		public System.Drawing.Point WatermarkLocation {
			get {
				return watermark.Location;
			}
			set {
				watermark.Location = value;
			}
		}

		public System.Drawing.Size WatermarkSize {
			get {
				return watermark.Size;
			}
			set {
				watermark.Size = value;
			}
		}
		public bool WatermarkVisible {
			get {
				return watermark.Visible;
			}
			set {
				watermark.Visible = value;
			}
		}

		public System.Drawing.Image WatermarkImage {
			get {
				return watermark.Image;
			}
			set {
				watermark.Image = value;
			}
		}
		#endregion Properties 

		#region Events and Delegates (1) 

		/// <summary>
		/// Sends the holder, the new state of the box that changed, and whether all visible boxes
		/// are now ticked or all unticked.
		/// </summary>
		public delegate void PillBoxDelegate(PillBoxHolder sender, bool isChecked, bool allChecked, bool allUnchecked);
		PillBoxDelegate d;
		public event PillBoxDelegate PillBoxCheckChanged {
			add {
				d += value;
			}
			remove {
				d -= value;
			}
		}

		private void pbc_BuildCheckChanged(object sender, EventArgs e) {
			PillBoxControl2 pb = (PillBoxControl2)sender;
			// Buildable stays true only while at least one visible box is ticked. Hidden boxes are
			// ignored, even if they are ticked.
			buildable = false;
			bool allChecked = true;
			bool allUnchecked = true;
			foreach (Control o in this.Controls) {
				if (o is PillBoxControl2 && o.Visible) {
					PillBoxControl2 pbc = (PillBoxControl2)o;
					if (pbc.CheckedForBuild) {
						buildable = true;
						allUnchecked = false;
					} else {
						allChecked = false;
					}
				}
			}
			// With no visible boxes, allChecked and allUnchecked are both reported as true.
			if (d != null) {
				d(this, pb.CheckedForBuild, allChecked, allUnchecked);
			}
		}

		#endregion 
	}

}
