using System;
using System.Threading;
using System.Windows.Forms;
using mshtml;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// One Internet Explorer window (its automation object, SHDocVw.InternetExplorer) that the filers
	/// use to fill in a state's web pages, and that LoginInformation asks for the page's __VIEWSTATE.
	/// The window is opened the first time it is needed. Navigation waits until the page is loaded.
	/// </summary>
	public class InternetExplorer
	{
		private SHDocVw.InternetExplorer browser;
		private int timeoutSeconds = 60;

		public InternetExplorer()
		{
		}

		/// <summary>The page loaded now (an empty page before the first one).</summary>
		public HTMLDocument Document
		{
			get { return (HTMLDocument)Browser.Document; }
		}

		/// <summary>
		/// The value of the page's __VIEWSTATE hidden input (where an ASP.NET page keeps its state
		/// between posts), or null when no page is loaded or the page has none. With reload the page
		/// is loaded again first, for a fresh value.
		/// </summary>
		public string GetViewState(bool reload)
		{
			if (!HasPage)
			{
				return null;
			}
			if (reload)
			{
				object before = browser.Document;
				browser.Refresh();
				WaitForPage(before);
			}
			foreach (object element in Document.getElementsByName("__VIEWSTATE"))
			{
				IHTMLInputElement input = element as IHTMLInputElement;
				if (input != null)
				{
					return input.value;
				}
			}
			return null;
		}

		// ---- For the filers ----------------------------------------------------------------------

		/// <summary>The window, opened on first use.</summary>
		internal SHDocVw.InternetExplorer Browser
		{
			get
			{
				if (browser == null)
				{
					browser = new SHDocVw.InternetExplorer();
				}
				return browser;
			}
		}

		internal int TimeoutSeconds
		{
			get { return timeoutSeconds; }
			set { timeoutSeconds = value; }
		}

		private bool HasPage
		{
			get
			{
				return browser != null && browser.LocationURL != null
					&& !browser.LocationURL.StartsWith("about:", StringComparison.OrdinalIgnoreCase);
			}
		}

		internal string LocationURL
		{
			get { return browser == null ? null : browser.LocationURL; }
		}

		internal void Navigate(string url)
		{
			object none = null;
			object before = Browser.Document;
			Browser.Navigate(url, ref none, ref none, ref none, ref none);
			WaitForPage(before);
		}

		/// <summary>The input, select or text area of the page with that name (or, failing that, id); null when none.</summary>
		internal IHTMLElement FindField(string name)
		{
			foreach (object element in Document.getElementsByName(name))
			{
				if (element is IHTMLInputElement || element is HTMLSelectElement || element is HTMLTextAreaElement)
				{
					return (IHTMLElement)element;
				}
			}
			IHTMLElement byId = Document.getElementById(name);
			if (byId is IHTMLInputElement || byId is HTMLSelectElement || byId is HTMLTextAreaElement)
			{
				return byId;
			}
			return null;
		}

		internal void SetField(string name, string value)
		{
			IHTMLElement field = RequireField(name);
			if (field is IHTMLInputElement)
			{
				((IHTMLInputElement)field).value = value;
			}
			else if (field is HTMLSelectElement)
			{
				((HTMLSelectElement)field).value = value;
			}
			else
			{
				((HTMLTextAreaElement)field).value = value;
			}
		}

		/// <summary>
		/// Puts a local file in a file input by setting its value to the file's path, which the
		/// browser stand-in (stubs/InternetExplorer) sends with the form. Internet Explorer itself
		/// refuses that and lets only its file dialog fill the input (WebAutomater types the path
		/// into that dialog with SendKeys, ClickBrowseAndFillFileInputWithName).
		/// </summary>
		internal void SetFile(string name, string path)
		{
			IHTMLInputElement input = RequireField(name) as IHTMLInputElement;
			if (input == null || !string.Equals(input.type, "file", StringComparison.OrdinalIgnoreCase))
			{
				throw new Exception("The input " + name + " on " + LocationURL + " is not a file input.");
			}
			input.value = path;
		}

		/// <summary>Clicks the button (or link) with that name or id and waits for the page it leads to.</summary>
		internal void Click(string name)
		{
			IHTMLElement element = FindField(name) ?? Document.getElementById(name);
			if (element == null)
			{
				throw new Exception("There is no button " + name + " on " + LocationURL + ".");
			}
			object before = Browser.Document;
			element.click();
			WaitForPage(before);
		}

		/// <summary>Presses the page's first submit button and waits for the page it leads to.</summary>
		internal void Submit()
		{
			foreach (object element in Document.getElementsByTagName("input"))
			{
				IHTMLInputElement input = element as IHTMLInputElement;
				if (input != null && (string.Equals(input.type, "submit", StringComparison.OrdinalIgnoreCase)
					|| string.Equals(input.type, "image", StringComparison.OrdinalIgnoreCase)))
				{
					object before = Browser.Document;
					((IHTMLElement)element).click();
					WaitForPage(before);
					return;
				}
			}
			throw new Exception("There is no submit button on " + LocationURL + ".");
		}

		/// <summary>The text of the page, as the browser shows it.</summary>
		internal string Text
		{
			get
			{
				IHTMLElement body = Document.body;
				return body == null ? string.Empty : body.innerText ?? string.Empty;
			}
		}

		internal void Quit()
		{
			if (browser != null)
			{
				try
				{
					browser.Quit();
				}
				catch
				{
				}
				browser = null;
			}
		}

		private IHTMLElement RequireField(string name)
		{
			IHTMLElement field = FindField(name);
			if (field == null)
			{
				throw new Exception("There is no input " + name + " on " + LocationURL + ".");
			}
			return field;
		}

		/// <summary>
		/// Waits until a new page has replaced before and is loaded (a click that leads nowhere is
		/// given two seconds to start loading).
		/// </summary>
		private void WaitForPage(object before)
		{
			DateTime start = DateTime.Now;
			while (true)
			{
				bool loaded = !browser.Busy && browser.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE;
				bool replaced = !object.ReferenceEquals(browser.Document, before);
				if (loaded && (replaced || DateTime.Now - start > TimeSpan.FromSeconds(2)))
				{
					return;
				}
				if (DateTime.Now - start > TimeSpan.FromSeconds(timeoutSeconds))
				{
					throw new TimeoutException("The page " + LocationURL + " did not load in " + timeoutSeconds + " seconds.");
				}
				Application.DoEvents();
				Thread.Sleep(100);
			}
		}
	}
}
