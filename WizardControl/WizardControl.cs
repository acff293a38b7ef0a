/*
 * The wizard host: a title bar (page title and description over the top image or the split
 * colours, with the thumbnail in one corner), the page area and a bar of buttons.
 *
 * Init(factory) shows factory.GetFirst(). Next asks the page WizLeavingPage(Next), then shows
 * factory.GetNext(page.Name); a null page ends the wizard (OnWizardQuit with Next). Back asks
 * WizLeavingPage(Previous) and shows the previous page again (the same instance, from a history
 * stack) with WizSetupPage(Previous). Finish asks WizLeavingPage(Next), then raises OnWizardQuit
 * with Finish; Cancel raises OnWizardQuit with Cancel at once. Help shows the page's WizGetHelp()
 * topic: the file HelpPath/topic.htm(l) or .txt if one exists, otherwise the topic text.
 * An exception thrown by a page or the factory during a move is shown and the page stays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Syvetix.WizardControl.WizardFactories;

namespace Syvetix.WizardControl
{
	/// <summary>
	/// Keeps the page now shown in current and the pages left by Next in history; Init and ShowPage
	/// are the only places that change either, and every move from a button runs inside Guard.
	/// </summary>
	public class WizardControl : UserControl
	{
		/// <summary>
		/// Set by Init; GoNext and ShowPage call it, so Init must run before any move, and GoNext
		/// returns early while current is still null.
		/// </summary>
		private IWizardFactory factory;
		private WizardPage current;
		/// <summary>
		/// The top is the page Back returns to, and Count gates the Back button: pushed in ShowPage
		/// on a Next move from a shown page, popped there on a Previous move.
		/// </summary>
		private readonly Stack<WizardPage> history = new Stack<WizardPage>();

		private readonly Panel header = new Panel();
		private readonly Panel content = new Panel();
		private readonly Panel buttonBar = new Panel();
		/// <summary>
		/// Each button's Tag holds its WizardButton, which button_Click reads back to choose the
		/// action.
		/// </summary>
		private readonly Button bHelp = new Button();
		private readonly Button bBack = new Button();
		private readonly Button bNext = new Button();
		private readonly Button bFinish = new Button();
		private readonly Button bCancel = new Button();

		private Color buttonBackColor = SystemColors.Control;
		private Color buttonTextColor = SystemColors.ControlText;
		private Color contentColor = SystemColors.Control;
		private Font descriptionFont = Control.DefaultFont;
		private Color descriptionFontColor = Color.Black;
		/// <summary>
		/// Used only when the shown page's own DisplayButtons is null; StandardButtons builds a new
		/// array on each read.
		/// </summary>
		private WizardButton[] displayButtons = WizardButtonSets.StandardButtons;
		private Color headingColor = Color.White;
		private Color navigationColor = SystemColors.Control;
		private WizardPageLayout pageLayout = WizardPageLayout.Standard;
		private double percentSplit = 0.5;
		private Color secondaryColor = Color.Empty;
		private Image secondaryImage;
		private Color splitBottomColor = Color.SteelBlue;
		private Color splitFadeColor = Color.Empty;
		private Color splitTopColor = Color.LightSteelBlue;
		private Bitmap thumbnail;
		private Orientation thumbnailOrientation = Orientation.NorthEast;
		private Font titleFont = new Font(Control.DefaultFont, FontStyle.Bold);
		private Color titleFontColor = Color.Black;
		private Image titleImage;
		private Image topImage;
		private bool helpAvailable;
		private string helpPath;
		private bool indentSections;
		private bool topBarVisible = true;
		private bool useOldHelp;
		private string wizTitle = "";
		private string wizDescription = "";

		/// <summary>Raised when the wizard ends through Finish, Cancel or a Next without a next page.</summary>
		public event WizardFinishDelegate OnWizardQuit;

		public WizardControl()
		{
			header.Dock = DockStyle.Top;
			header.Height = 64;
			header.Paint += new PaintEventHandler(header_Paint);
			// The painted gradient, thumbnail position and text rectangles all depend on the bar's
			// size, so any resize repaints it.
			header.Resize += delegate { header.Invalidate(); };

			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 40;
			buttonBar.Paint += delegate(object s, PaintEventArgs e)
			{
				e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, buttonBar.Width, 0);
			};
			// The buttons are placed from the right edge of the bar, so their positions are worked
			// out again on each layout pass.
			buttonBar.Layout += delegate { LayoutButtons(); };

			content.Dock = DockStyle.Fill;

			AddButton(bHelp, "&Help", WizardButton.Help);
			AddButton(bBack, "< &Back", WizardButton.Back);
			AddButton(bNext, "&Next >", WizardButton.Next);
			AddButton(bFinish, "&Finish", WizardButton.Finish);
			AddButton(bCancel, "Cancel", WizardButton.Cancel);

			// Fill first, so the docked bars take their place before the page area.
			Controls.Add(content);
			Controls.Add(buttonBar);
			Controls.Add(header);
			// Runs after AddButton so the five buttons also take the default colours.
			ApplyLook();
		}

		private void AddButton(Button b, string text, WizardButton which)
		{
			b.Text = text;
			// LayoutButtons centres the buttons vertically by bNext.Height, so this one size is
			// assumed for all of them.
			b.Size = new Size(75, 23);
			b.Tag = which;
			b.Click += new EventHandler(button_Click);
			buttonBar.Controls.Add(b);
		}

		public Color DefaultButtonBackColor { get { return buttonBackColor; } set { buttonBackColor = value; ApplyLook(); } }
		public Color DefaultButtonTextColor { get { return buttonTextColor; } set { buttonTextColor = value; ApplyLook(); } }
		public Color DefaultContentColor { get { return contentColor; } set { contentColor = value; ApplyLook(); } }
		public Font DefaultDescriptionFont { get { return descriptionFont; } set { descriptionFont = value; ApplyLook(); } }
		public Color DefaultDescriptionFontColor { get { return descriptionFontColor; } set { descriptionFontColor = value; ApplyLook(); } }
		/// <summary>
		/// Changing the default only changes what is shown when the current page sets no
		/// DisplayButtons of its own.
		/// </summary>
		public WizardButton[] DefaultDisplayButtons { get { return displayButtons; } set { displayButtons = value; UpdateButtons(); } }
		public Color DefaultHeadingColor { get { return headingColor; } set { headingColor = value; } }
		public Color DefaultNavigationColor { get { return navigationColor; } set { navigationColor = value; ApplyLook(); } }
		public WizardPageLayout DefaultPageLayout { get { return pageLayout; } set { pageLayout = value; ApplyLook(); } }
		/// <summary>Share (0..1) of the title bar's height taken by the top-to-bottom colour fade.</summary>
		public double DefaultPercentSplit { get { return percentSplit; } set { percentSplit = value; ApplyLook(); } }
		public Color DefaultSecondaryColor { get { return secondaryColor; } set { secondaryColor = value; } }
		public Image DefaultSecondaryImage { get { return secondaryImage; } set { secondaryImage = value; } }
		public Color DefaultSplitBottomColor { get { return splitBottomColor; } set { splitBottomColor = value; ApplyLook(); } }
		public Color DefaultSplitFadeColor { get { return splitFadeColor; } set { splitFadeColor = value; ApplyLook(); } }
		public Color DefaultSplitTopColor { get { return splitTopColor; } set { splitTopColor = value; ApplyLook(); } }
		public Bitmap DefaultThumbnail { get { return thumbnail; } set { thumbnail = value; ApplyLook(); } }
		public Orientation DefaultThumbnailOrientation { get { return thumbnailOrientation; } set { thumbnailOrientation = value; ApplyLook(); } }
		public Font DefaultTitleFont { get { return titleFont; } set { titleFont = value; ApplyLook(); } }
		public Color DefaultTitleFontColor { get { return titleFontColor; } set { titleFontColor = value; ApplyLook(); } }
		public Image DefaultTitleImage { get { return titleImage; } set { titleImage = value; } }
		/// <summary>Background of the title bar; without it the split colours are drawn.</summary>
		public Image DefaultTopImage { get { return topImage; } set { topImage = value; ApplyLook(); } }
		/// <summary>
		/// When true, the Help button is shown even if the active button set does not list Help.
		/// </summary>
		public bool HelpAvailable { get { return helpAvailable; } set { helpAvailable = value; UpdateButtons(); } }
		/// <summary>
		/// Backslashes in this path are turned into the platform separator when a help file is
		/// looked up.
		/// </summary>
		public string HelpPath { get { return helpPath; } set { helpPath = value; } }
		/// <summary>Leaves a margin around the page area.</summary>
		public bool IndentSections { get { return indentSections; } set { indentSections = value; ApplyLook(); } }
		public bool TopBarVisible { get { return topBarVisible; } set { topBarVisible = value; ApplyLook(); } }
		public bool UseOldHelp { get { return useOldHelp; } set { useOldHelp = value; } }
		/// <summary>Title shown when the page has none.</summary>
		public string WizTitle { get { return wizTitle; } set { wizTitle = value; header.Invalidate(); } }
		/// <summary>Description shown when the page has none.</summary>
		public string WizDescription { get { return wizDescription; } set { wizDescription = value; header.Invalidate(); } }

		/// <summary>The page now shown, or null.</summary>
		public WizardPage CurrentPage { get { return current; } }

		/// <summary>Preset look: title bar with thumbnail and an indented page area.</summary>
		public void LookLikeLongHornAbout()
		{
			// Sets the fields directly so that ApplyLook runs and repaints once for all three
			// changes.
			topBarVisible = true;
			indentSections = true;
			pageLayout = WizardPageLayout.WithThumbnail;
			ApplyLook();
		}

		private void ApplyLook()
		{
			header.Visible = topBarVisible;
			content.BackColor = contentColor;
			// The padding shrinks content.DisplayRectangle, which ShowPage uses to size each new
			// page.
			content.Padding = indentSections ? new Padding(8) : new Padding(0);
			buttonBar.BackColor = navigationColor;
			foreach (Control c in buttonBar.Controls)
			{
				c.BackColor = buttonBackColor;
				c.ForeColor = buttonTextColor;
			}
			header.Invalidate();
		}

		/// <summary>Starts the wizard on the factory's first page.</summary>
		public void Init(IWizardFactory factory)
		{
			this.factory = factory;
			// Clearing history and the page area first lets a second Init start from an empty
			// wizard.
			history.Clear();
			content.Controls.Clear();
			current = null;
			// If GetFirst throws, Guard shows the message and the page area stays empty.
			Guard(delegate
			{
				WizardPage first = factory.GetFirst();
				if (first == null)
				{
					// A factory with no first page ends the wizard at once, reported as Next.
					Quit(WizardButton.Next);
				}
				else
				{
					ShowPage(first, NavigationDirection.Next);
				}
			});
		}

		public void GoNext()
		{
			Guard(delegate
			{
				// A page that refuses to be left keeps the user there, and GetNext is not called.
				if (current == null || !current.WizLeavingPage(NavigationDirection.Next))
				{
					return;
				}
				// The factory gets the page's Control.Name, such as the Name set in a page's
				// InitializeComponent.
				WizardPage next = factory.GetNext(current.Name);
				if (next == null)
				{
					// The page last shown stays in place; Quit does not remove it.
					Quit(WizardButton.Next);
					return;
				}
				ShowPage(next, NavigationDirection.Next);
			});
		}

		public void GoBack()
		{
			Guard(delegate
			{
				if (current == null || history.Count == 0 || !current.WizLeavingPage(NavigationDirection.Previous))
				{
					return;
				}
				// Peek, not Pop: ShowPage pops only after WizSetupPage succeeds, so a page that
				// throws while being set up leaves history and the shown page as they were.
				ShowPage(history.Peek(), NavigationDirection.Previous);
			});
		}

		public void Finish()
		{
			Guard(delegate
			{
				if (current == null || current.WizLeavingPage(NavigationDirection.Next))
				{
					Quit(WizardButton.Finish);
				}
			});
		}

		public void Cancel()
		{
			// Not run through Guard and not asked through WizLeavingPage, so a page cannot refuse
			// Cancel.
			Quit(WizardButton.Cancel);
		}

		private void ShowPage(WizardPage page, NavigationDirection nd)
		{
			WizardState state = factory.GetState();
			// Runs on every move, so a page shown again through Back also sees the current state,
			// though only Next moves call WizLoadState.
			page.WizSetState(state);
			// Give the page the size it will have, for pages that lay out by their own Width.
			page.Size = content.DisplayRectangle.Size;
			if (nd == NavigationDirection.Next)
			{
				page.WizLoadState(state);
			}
			// The page is not yet in the page area here; an exception at this point is caught by
			// Guard before current or history change.
			page.WizSetupPage(nd);

			// The move happens only once the page is set up: Next remembers the page left, Back
			// takes the page shown off the history.
			if (nd == NavigationDirection.Previous)
			{
				// Removes the entry that GoBack peeked, which is the page now being shown again.
				history.Pop();
			}
			else if (current != null)
			{
				// The first page shown by Init pushes nothing. Example: Init shows A (Count 0),
				// Next to B pushes A (Count 1), Back pops A (Count 0), so Back is disabled again.
				history.Push(current);
			}
			if (current != null)
			{
				// A new delegate to the same method and target matches the one added earlier, so
				// this removes it; the old page lives on in history, and its changes would
				// otherwise redraw the buttons for another page.
				current.WizPageChanged -= new EventHandler(page_WizPageChanged);
				// The page is only taken out of the page area, not disposed, so Back can show the
				// same instance again.
				content.Controls.Remove(current);
			}
			current = page;
			// Lets the page's WizButtons* calls and its title or description changes update the
			// bar and header while it is shown.
			page.WizPageChanged += new EventHandler(page_WizPageChanged);
			page.Dock = DockStyle.Fill;
			page.AutoScroll = true;
			content.Controls.Add(page);
			UpdateButtons();
			header.Invalidate();
			page.Focus();

			if (nd == NavigationDirection.Next)
			{
				// Paints the page at once, so a long WizPerformPageAction runs with the new page
				// already on screen.
				page.Refresh();
				page.WizPerformPageAction(nd);
			}
		}

		private void Quit(WizardButton lastButton)
		{
			// Copies the delegate so a handler removed during the call cannot make it null between
			// the check and the call.
			WizardFinishDelegate handler = OnWizardQuit;
			if (handler != null)
			{
				handler(this, lastButton);
			}
			else if (ParentForm != null)
			{
				// With no handler and no parent form, quitting does nothing.
				ParentForm.Close();
			}
		}

		/// <summary>
		/// Logs the exception and shows its message; returns true only when the action finished
		/// without throwing.
		/// </summary>
		private bool Guard(MethodInvoker action)
		{
			try
			{
				action();
				return true;
			}
			catch (Exception ex)
			{
				Syvetix.GSUtils.Logger.WriteToLog(ex, "Wizard page error");
				MessageBox.Show(ex.Message, "Wizard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		private void button_Click(object sender, EventArgs e)
		{
			switch ((WizardButton)((Button)sender).Tag)
			{
				case WizardButton.Back: GoBack(); break;
				case WizardButton.Next: GoNext(); break;
				case WizardButton.Finish: Finish(); break;
				case WizardButton.Cancel: Cancel(); break;
				case WizardButton.Help: ShowHelp(); break;
			}
		}

		private void page_WizPageChanged(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				// Pages may raise the change event from another thread; it is posted back to the
				// UI thread before any control is touched.
				BeginInvoke(new EventHandler(page_WizPageChanged), sender, e);
				return;
			}
			UpdateButtons();
			header.Invalidate();
		}

		private void UpdateButtons()
		{
			// The page's own set wins, then the host default, then the stock Back, Next and Cancel
			// set.
			WizardButton[] set = current != null && current.DisplayButtons != null ? current.DisplayButtons : displayButtons;
			if (set == null)
			{
				set = WizardButtonSets.StandardButtons;
			}
			bHelp.Visible = helpAvailable || Array.IndexOf(set, WizardButton.Help) >= 0;
			bBack.Visible = Array.IndexOf(set, WizardButton.Back) >= 0;
			bNext.Visible = Array.IndexOf(set, WizardButton.Next) >= 0;
			bFinish.Visible = Array.IndexOf(set, WizardButton.Finish) >= 0;
			bCancel.Visible = Array.IndexOf(set, WizardButton.Cancel) >= 0;

			// Back needs both a page in history and the page's own flag; Finish stays enabled when
			// no page is shown.
			bBack.Enabled = current != null && history.Count > 0 && current.WizPrevEnabled;
			bNext.Enabled = current != null && current.WizNextEnabled;
			bFinish.Enabled = current == null || current.WizFinishEnabled;
			LayoutButtons();
		}

		private void LayoutButtons()
		{
			// With the bar 40 high and buttons 23 high, top is (40 - 23) / 2 = 8.
			int top = (buttonBar.Height - bNext.Height) / 2;
			bHelp.Location = new Point(8, top);
			int x = buttonBar.Width - 8;
			// Buttons are placed right to left, and hidden ones take no space. Example: at width
			// 400, Cancel is at 317, Finish at 236, Next at 149 and Back at 62, with 6 px after
			// Cancel and 12 px after Finish and Next.
			foreach (Button b in new Button[] { bCancel, bFinish, bNext, bBack })
			{
				if (!b.Visible)
				{
					continue;
				}
				x -= b.Width;
				b.Location = new Point(x, top);
				x -= b == bNext || b == bFinish ? 12 : 6;
			}
		}

		private void ShowHelp()
		{
			// Help text comes only from the shown page; with no page there is no topic.
			string topic = current != null ? current.WizGetHelp() : null;
			if (topic == null || topic.Trim().Length == 0)
			{
				MessageBox.Show("There is no help for this page.", "Help");
				return;
			}
			if (helpPath != null)
			{
				string dir = helpPath.Replace('\\', Path.DirectorySeparatorChar);
				// The extensions are tried in this order, and the first existing file is opened
				// through the shell.
				foreach (string ext in new string[] { ".htm", ".html", ".txt" })
				{
					string file = Path.Combine(dir, topic + ext);
					// A failed check or launch for one extension moves on to the next one, and
					// then to showing the topic text.
					try
					{
						if (File.Exists(file))
						{
							System.Diagnostics.Process.Start(file);
							return;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			// current is not null here, because a topic can only come from a shown page.
			MessageBox.Show(topic, "Help - " + current.WizTitle);
		}

		private void header_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = header.ClientRectangle;
			// A zero-sized bar (hidden or collapsed) draws nothing, which also keeps the brushes
			// below from getting an empty rectangle.
			if (r.Width <= 0 || r.Height <= 0)
			{
				return;
			}

			if (topImage != null)
			{
				// The image is stretched over the whole bar.
				g.DrawImage(topImage, r);
			}
			else
			{
				// The top colour fades into the bottom colour over DefaultPercentSplit of the height.
				int split = Math.Max(1, Math.Min(r.Height, (int)(r.Height * percentSplit)));
				// The bottom colour fills everything below the fade. Example: height 64 and split
				// 0.5 give 32 px of fade; a split of 0 still gives 1 px, and 2 is capped at 64.
				g.Clear(splitBottomColor);
				using (Brush b = new LinearGradientBrush(new Rectangle(0, 0, r.Width, split + 1), splitTopColor, splitBottomColor, LinearGradientMode.Vertical))
				{
					g.FillRectangle(b, 0, 0, r.Width, split);
				}
			}
			// A 3 px strip along the bottom edge, faded left to right into the bottom colour,
			// drawn over the top image too.
			if (!splitFadeColor.IsEmpty)
			{
				using (Brush b = new LinearGradientBrush(new Rectangle(0, 0, r.Width + 1, 3), splitFadeColor, splitBottomColor, LinearGradientMode.Horizontal))
				{
					g.FillRectangle(b, 0, r.Height - 3, r.Width, 3);
				}
			}

			int left = 10;
			int right = r.Width - 10;
			if (pageLayout == WizardPageLayout.WithThumbnail && thumbnail != null)
			{
				// The thumbnail is scaled to fit 8 px less than the bar's height, keeping its
				// aspect ratio. Example: a 48x96 image in a 64 px bar gives h = 56 and w = 48 * 56
				// / 96 = 28.
				int h = Math.Min(thumbnail.Height, r.Height - 8);
				int w = thumbnail.Width * h / Math.Max(1, thumbnail.Height);
				bool east = thumbnailOrientation == Orientation.NorthEast || thumbnailOrientation == Orientation.SouthEast;
				bool north = thumbnailOrientation == Orientation.NorthEast || thumbnailOrientation == Orientation.NorthWest;
				int x = east ? r.Width - w - 4 : 4;
				int y = north ? 4 : r.Height - h - 4;
				g.DrawImage(thumbnail, new Rectangle(x, y, w, h));
				// The text keeps a 6 px gap from the thumbnail: on the east side its right edge
				// moves in, on the west side its left edge moves out.
				right = east ? x - 6 : right;
				left = east ? left : x + w + 6;
			}

			int top = 8;
			// An empty page title falls back to the wizard's WizTitle, and the same rule holds for
			// the description.
			string title = current != null && !string.IsNullOrEmpty(current.WizTitle) ? current.WizTitle : wizTitle;
			string description = current != null && !string.IsNullOrEmpty(current.WizDescription) ? current.WizDescription : wizDescription;
			using (Brush tb = new SolidBrush(titleFontColor))
			{
				// The title gets one line of its font's height, clipped to the width left beside
				// the thumbnail.
				g.DrawString(title ?? "", titleFont, tb, new RectangleF(left, top, Math.Max(1, right - left), titleFont.Height + 2));
			}
			top += titleFont.Height + 4;
			using (Brush db = new SolidBrush(descriptionFontColor))
			{
				// The description starts 4 px below the title, indented 12 px, and may wrap over
				// whatever height is left in the bar.
				g.DrawString(description ?? "", descriptionFont, db, new RectangleF(left + 12, top, Math.Max(1, right - left - 12), Math.Max(1, r.Height - top - 4)));
			}
		}

	}
}
