/*
 * Drives an Internet Explorer window through its COM automation objects and the MSHTML document.
 * Callers locate elements by id, visible text, title, name, index or attribute, then click them,
 * fill them or run script. Scripts of XML commands are mapped by reflection onto the public
 * methods of this class and run in document order. Page loads are detected by counting browser
 * events under one lock. A timer declares the page complete after a tick with events is followed
 * by a quiet tick. Each action that can navigate resets that state before acting and then polls it
 * through WaitForComplete.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Syvetix.GSUtils;
using mshtml;
using SHDocVw;

namespace Syvetix
{
	/// <summary>
	/// Summary description for WebAutomater.
	/// </summary>
	public class WebAutomater : IDisposable
	{
		/// <summary>
		/// A script variable declared or used in an XML command file. Identity rests on Variable
		/// alone. Comparisons accept either another Parameter or a bare string, so a Parameter
		/// equals a string holding the same text.
		/// </summary>
		public class Parameter : IComparable
		{
			public string Variable;
			public string Description;
			public string TestValue;

			public Parameter()
			{
			}

			public Parameter(string variable, string desc, string testValue)
			{
				Variable = variable;
				Description = desc;
				TestValue = testValue;
			}

			public override bool Equals(object obj)
			{
				return (this.CompareTo(obj) == 0);
			}

			public override string ToString()
			{
				// Example: Variable "@user" with Description "login name" gives "@user (login
				// name)". An empty Description gives just "@user".
				return Variable + (Description.Length == 0 ? "" : " (" + Description + ")");
			}

			#region IComparable Members

			/// <summary>
			/// Uses the culture-aware string.CompareTo on Variable. Any other argument type,
			/// including null, yields -1, so Equals returns false for it.
			/// </summary>
			public int CompareTo(object obj)
			{
				if (obj is string)
				{
					return Variable.CompareTo(((string)obj));
				}
				else if (obj is Parameter)
				{
					return Variable.CompareTo(((Parameter)obj).Variable);
				}

				return -1;
			}

			#endregion

			public override int GetHashCode()
			{
				// Hashes the same field Equals compares, so equal Parameters land in the same hash
				// bucket.
				return Variable.GetHashCode();
			}
		}

		/// <summary>
		/// Period in milliseconds of the page-load timer. Completion needs one tick that sees
		/// events and a later tick that sees none. It is therefore declared between about 4 and 8
		/// seconds after the last browser event.
		/// </summary>
		private const int eventTimerGap = 4000;

		[DllImport("User32.dll")]
		private static extern bool BlockInput(bool fBlockIt);

		/// <summary>
		/// Incremented on DownloadBegin and decremented on DownloadComplete, then zeroed before
		/// each action. Completion is decided from eventsFired, not from this count.
		/// </summary>
		private int downloads;
		/// <summary>
		/// Browser events counted since the last timer tick. The tick reads it and resets it to
		/// zero.
		/// </summary>
		private int eventsFired;
		/// <summary>
		/// Set by a tick that saw events. The next tick with no events turns it into
		/// isDocumentComplete.
		/// </summary>
		private bool firingEvents;
		/// <summary>
		/// Runs TimerDocumentComplete on a thread-pool thread from construction onward. Close and
		/// Dispose stop it.
		/// </summary>
		private System.Threading.Timer pageLoadTimer;
		/// <summary>
		/// Guards the counters and flags, which the browser event handlers, the timer thread and
		/// the calling thread all touch.
		/// </summary>
		private object webAutoLock;
		/// <summary>
		/// Signalled by windows_WindowRegistered once the window belonging to process has been
		/// found.
		/// </summary>
		private ManualResetEvent waitForRegister;

		/// <summary>
		/// Null when the instance came from Attach. Close and Dispose kill it when it is set.
		/// </summary>
		private Process process;
		private ShellWindows windows;
		/// <summary>
		/// Lazily built map from XML element name to the MethodInfo it invokes. It is static, so
		/// all instances share it.
		/// </summary>
		private static Hashtable xmlCommands;

		private InternetExplorer IE;
		private bool isDocumentComplete;

		/// <summary>
		/// Inputs found by the last GetInputElementByName call made with reUseLastFields false.
		/// Calls made with true search this array instead of scanning the page again.
		/// </summary>
		private IHTMLInputElement[] inputs;
		/// <summary>
		/// Holds the element for ThreadClick, because a ThreadStart delegate takes no argument.
		/// </summary>
		private object file;

		/// <summary>
		/// Number of one-second polls WaitForComplete allows before it throws TimeoutException.
		/// </summary>
		private int timeoutSeconds = 30;
		/// <summary>
		/// Set by Navigate to the most recent address requested.
		/// </summary>
		private string lastUrl;

		/// <summary>
		/// The bool argument only gives this constructor a distinct signature. The timer starts at
		/// once with due time 0, so every instance, including the one FillXmlCommands creates, has
		/// a running timer.
		/// </summary>
		private WebAutomater(bool bogus)
		{
			this.webAutoLock = new object();
			TimerCallback pageLoadTicks = new TimerCallback(this.TimerDocumentComplete);
			this.pageLoadTimer = new System.Threading.Timer(pageLoadTicks, null, 0, eventTimerGap);
		}

		/// <summary>
		/// The attach method: drives a browser window the caller opened (process stays null) and
		/// listens to its events, which WaitForComplete counts through TimerDocumentComplete.
		/// </summary>
		public static WebAutomater Attach(InternetExplorer ie)
		{
			// Instances made here leave process null, so Close and Dispose only quit the browser.
			WebAutomater wa = new WebAutomater(true);
			wa.IE = ie;
			// Event handlers run outside the calling thread's control, which is why every counter
			// they touch is changed under webAutoLock.
			ie.CommandStateChange += wa.IE_CommandStateChange;
			ie.ClientToHostWindow += wa.IE_ClientToHostWindow;
			ie.DownloadBegin += wa.IE_DownloadBegin;
			ie.DownloadComplete += wa.IE_DownloadComplete;
			ie.DocumentComplete += wa.IE_DocumentComplete;
			ie.NavigateComplete2 += wa.IE_NavigateComplete2;
			return wa;
		}

		private void IE_CommandStateChange(int Command, bool Enable)
		{
			// The result is discarded, so this handler has no effect on any state.
			Command.ToString();
		}

		private void IE_ClientToHostWindow(ref int CX, ref int CY)
		{
			CX.ToString();
		}

		private void IE_DownloadBegin()
		{
			// A download start counts as browser activity and delays completion by at least one
			// more timer tick.
			lock (this.webAutoLock)
			{
				DateTime now = DateTime.Now;
				this.downloads++;
				this.eventsFired++;
			}
		}

		private void IE_DownloadComplete()
		{
			lock (this.webAutoLock)
			{
				DateTime now = DateTime.Now;
				this.downloads--;
				this.eventsFired++;
			}
		}

		public void Close()
		{
			// The timer stops first so it can no longer change the completion flags while the
			// browser shuts down.
			this.pageLoadTimer.Dispose();
			IE.Quit();
			//mild hack to make sure that when the quit method fails or does not work
			//that the ie.exe starter process is running.
			//process is null for cases where the attach method is used instead of the start method.
			if (process != null)
			{
				try
				{
					// Exceptions are swallowed because the process may already have exited after
					// Quit.
					process.Kill();
				}
				catch { }
			}
			// Later calls that go through IE will throw NullReferenceException until another
			// browser is assigned.
			IE = null;
		}

		public static Hashtable XmlCommands
		{
			// The first access creates and fills the table; later accesses return the same
			// instance.
			get
			{
				if (xmlCommands == null)
				{
					xmlCommands = new Hashtable();

					FillXmlCommands();
				}

				return xmlCommands;
			}
		}

		/// <summary>
		/// Registers each scriptable command under the name of the public method it calls.
		/// Hashtable.Add throws on a duplicate key. Type.GetMethod with only a name throws
		/// AmbiguousMatchException for an overloaded method. For that reason
		/// SetInputStringValueByName is looked up with its two-string signature, which selects the
		/// overload that always rescans the page.
		/// </summary>
		private static void FillXmlCommands()
		{
			WebAutomater wa = new WebAutomater(true);
			Type t = wa.GetType();

			xmlCommands.Clear();

			xmlCommands.Add("SetParameter", t.GetMethod("SetParameter"));
			xmlCommands.Add("Navigate", t.GetMethod("Navigate"));
			xmlCommands.Add("ExecuteScript", t.GetMethod("ExecuteScript"));
			xmlCommands.Add("ShowMessageBox", t.GetMethod("ShowMessageBox"));
			xmlCommands.Add("ClickButton", t.GetMethod("ClickButton"));
			xmlCommands.Add("ClickAnchorWithParent", t.GetMethod("ClickAnchorWithParent"));
			xmlCommands.Add("ClickAnchorWithValue", t.GetMethod("ClickAnchorWithValue"));
			xmlCommands.Add("ClickAnchorWithHREF", t.GetMethod("ClickAnchorWithHREF"));
			xmlCommands.Add("ClickCheckbox", t.GetMethod("ClickCheckbox"));
			xmlCommands.Add("ClickRadio", t.GetMethod("ClickRadio"));
			xmlCommands.Add("ClickRadioWithValue", t.GetMethod("ClickRadioWithValue"));
			xmlCommands.Add("ClickRadioWithValueAndName", t.GetMethod("ClickRadioWithValueAndName"));
			xmlCommands.Add("ClickButtonByIndex", t.GetMethod("ClickButtonByIndex"));
			xmlCommands.Add("ClickButtonWithValue", t.GetMethod("ClickButtonWithValue"));
			xmlCommands.Add("ClickSubmitButtonWithValue", t.GetMethod("ClickSubmitButtonWithValue"));
			xmlCommands.Add("ClickImageInputWithAlt", t.GetMethod("ClickImageInputWithAlt"));
			xmlCommands.Add("ClickImageInputWithSource", t.GetMethod("ClickImageInputWithSource"));
			xmlCommands.Add("ClickElement", t.GetMethod("ClickElement"));
			xmlCommands.Add("ClickFirstButton", t.GetMethod("ClickFirstButton"));
			xmlCommands.Add("ClickMap", t.GetMethod("ClickMap"));
			xmlCommands.Add("SelectValueByIndex", t.GetMethod("SelectValueByIndex"));
			xmlCommands.Add("SelectValueByValue", t.GetMethod("SelectValueByValue"));
			xmlCommands.Add("SetInputStringValue", t.GetMethod("SetInputStringValue"));
			xmlCommands.Add("SetInputStringValueByName", t.GetMethod("SetInputStringValueByName", new Type[] { typeof(string), typeof(string) }));
			xmlCommands.Add("SetInputFileStringValue", t.GetMethod("SetInputFileStringValue"));
			xmlCommands.Add("SetInputIntValue", t.GetMethod("SetInputIntValue"));
			xmlCommands.Add("SetTextAreaValue", t.GetMethod("SetTextAreaValue"));
			xmlCommands.Add("SetCheckboxValue", t.GetMethod("SetCheckboxValue"));
			xmlCommands.Add("WaitSeconds", t.GetMethod("WaitSeconds"));
		}

		/// <summary>
		/// Running this command does nothing. Its nodes matter only to GetParameters, which reads
		/// them as declarations.
		/// </summary>
		public void SetParameter(string variable, string desc, string testValue)
		{
		}

		public void WaitSeconds(int seconds)
		{
			// Example: 5 sleeps 5000 ms. The thread does not pump messages while it sleeps.
			Thread.Sleep(seconds * 1000);
		}

		public static WebAutomater.Parameter[] GetParameters(string xmlfile)
		{
			XmlDocument doc = new XmlDocument();
			ArrayList parms = new ArrayList();

			FileStream fs = new FileStream(xmlfile, FileMode.Open, FileAccess.Read, FileShare.Read);
			XmlTextReader xmlr = new XmlTextReader(fs);
			// With a null resolver, DTDs and external entities referenced by the file are not
			// fetched.
			xmlr.XmlResolver = null;
			doc.Load(xmlr);

			XmlNode parent = doc.DocumentElement;
			// The root element must be named exactly WebAutomater, or loading stops with an
			// exception.
			if (parent.Name != "WebAutomater")
			{
				throw new Exception("You are attempting to use the WebAutomater with an invalid Xml File. (Incorrect Parent Node)");
			}
			// The XmlDocument already holds the whole tree in memory, so closing the reader and
			// stream here does not affect the loop below.
			xmlr.Close();
			fs.Close();

			foreach (XmlNode child in parent.ChildNodes)
			{
				if (child.Name == "SetParameter")
				{
					WebAutomater.Parameter p = new Parameter(child.Attributes["variable"].Value, child.Attributes["desc"].Value, child.Attributes["testValue"].Value);
					parms.Add(p);
				}
				else
				{
					for (int i = 0; i < child.Attributes.Count; i++)
					{
						string val = child.Attributes[i].Value;

						if (val.StartsWith("@"))
						{
							bool foundSimilar = false;
							foreach (Parameter p in parms)
							{
								// The match is exact and case-sensitive, so "@User" and "@user"
								// become two parameters.
								if (p.Variable == val)
								{
									foundSimilar = true;
									break;
								}
							}

							if (!foundSimilar)
							{
								Parameter p = new Parameter(val, "", "");
								parms.Add(p);
							}
						}
					}
				}
			}

			return (Parameter[])parms.ToArray(typeof(Parameter));
		}

		public void RunXml(string xmlfile, Hashtable vars)
		{
			if (vars == null)
			{
				vars = new Hashtable();
			}

			XmlDocument doc = new XmlDocument();
			FileStream fs = new FileStream(xmlfile, FileMode.Open, FileAccess.Read, FileShare.Read);
			XmlTextReader xmlr = new XmlTextReader(fs);
			xmlr.XmlResolver = null;
			doc.Load(xmlr);
			
			XmlNode parent = doc.DocumentElement;
			if (parent.Name != "WebAutomater")
			{
				throw new Exception("You are attempting to use the WebAutomater with an invalid Xml File. (Incorrect Parent Node)");
			}
			xmlr.Close();
			fs.Close();

			foreach (XmlNode child in parent.ChildNodes)
			{
				this.ExecuteNode(child, vars);
			}
		}

		private void ExecuteNode(XmlNode node, Hashtable vars)
		{
			if (!XmlCommands.Contains(node.Name))
			{
				throw new Exception("You attempted to call an Xml Command in the WebAutomater that does not exist (" + node.Name + ").");
			}

			MethodInfo method = (MethodInfo)XmlCommands[node.Name];
			ParameterInfo[] infos = method.GetParameters();
			object[] parms = new object[infos.Length];

			for (int i = 0; i < infos.Length; i++)
			{
				string paramValue = node.Attributes[infos[i].Name].Value;

				// A value starting with "@" that is missing from vars is passed through literally,
				// including the "@".
				if (paramValue.StartsWith("@") && vars.ContainsKey(paramValue))
				{
					// ToString lets vars hold any value type, such as an int.
					paramValue = vars[paramValue].ToString();
				}

				try
				{
					// Only string, int and bool are converted. Any other parameter type receives
					// the raw string, which Invoke accepts only if the type can take a string.
					switch (infos[i].ParameterType.ToString())
					{
						case "System.String":
							parms[i] = paramValue;
							break;

						case "System.Int32":
							parms[i] = int.Parse(paramValue);
							break;

						case "System.Boolean":
							parms[i] = bool.Parse(paramValue);
							break;

						default:
							parms[i] = paramValue;
							break;
					}
				}
				catch (Exception ex)
				{
					// Wraps conversion failures, for example int.Parse("abc"), with the parameter
					// name, its type and the offending value.
					throw new Exception(string.Format("While attempting to fill the parameter '{0}' of type '{1}' with the value '{2}' the following error occured: {3}", infos[i].Name, infos[i].ParameterType.ToString(), (paramValue == null ? "null" : paramValue), ex.Message), ex);
				}
			}

			try
			{
				// MethodInfo.Invoke wraps an exception thrown by the command in
				// TargetInvocationException, which is why the message below reports the inner
				// exception.
				method.Invoke(this, parms);
			}
			catch (Exception ex)
			{
				// Produces a list such as 'agree', 'True', 'True' for the error message.
				string paramvals = "";

				for (int i = 0; i < parms.Length; i++)
				{
					if (i > 0)
					{
						paramvals += ", ";
					}

					paramvals += (parms[i] == null ? "'null'" : "'" + parms[i].ToString() + "'");
				}

				throw new Exception(string.Format("Error invoking the method '{0}' with {1} parameters ({2}).  Error: {3}.  Inner Exception: {4}", method.Name, parms.Length, paramvals, ex.Message, ex.InnerException.Message), ex);
			}
		}

		/// <summary>
		/// WaitForComplete compares its counter to this value with != and ==. A value of 0 makes it
		/// throw TimeoutException immediately. A negative value makes it wait until completion with
		/// no limit.
		/// </summary>
		public int TimeoutSeconds
		{
			get { return timeoutSeconds;}
			set {this.timeoutSeconds = value;}
		}


		public void SaveAs()
		{
			object strEmpty=""; 
			
			// Runs the browser's own Save As command with default prompting. The same empty-string
			// object fills both the input and output arguments.
			IE.ExecWB(SHDocVw.OLECMDID.OLECMDID_SAVEAS, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref strEmpty,ref strEmpty);
		}

		/// <summary>
		/// Every lookup goes through this property, so it sees whatever page is loaded at the
		/// moment of the call.
		/// </summary>
		private HTMLDocument Document
		{
			get
			{
				return ((HTMLDocument)IE.Document);
			}
		}

		public string GetTitle()
		{
			// Returns null while the browser has no document, for example before the first
			// navigation.
			if (IE.Document == null)
			{
				return null;
			}

			return Document.title;
		}

		public string GetDocumentHTML()
		{
			if (IE.Document == null)
			{
				return null;
			}

			// innerHTML excludes the root element's own tag and attributes, so the output is
			// rebuilt with bare HTML tags around it.
			string htmlpage = "<HTML>" + Document.documentElement.innerHTML + "</HTML>";
			return htmlpage;
		}

		//This method will return the element at the specified index.  
		//This method is slow on larger pages and should only be used for a specific reason.
		//This method is also good if you are trying to determine indices for a page
		// because this method will throw off exceptions with more informative information
		// than most other methods.
		public IHTMLElement GetElementByIndex(int index)
		{
			// Copies every element into a list in the order document.all returns them, so index
			// counts all elements on the page, not just one kind.
			IHTMLElementCollection eleCol = Document.all;
			ArrayList vals = new ArrayList();
			foreach (object ele in eleCol)
			{
				if (ele is IHTMLElement)
				{
					IHTMLElement iele = (IHTMLElement)ele;
					vals.Add(iele);
				}
			}

			IHTMLElement[] allElements = (IHTMLElement[])vals.ToArray(typeof(IHTMLElement));
			// An index at or past the count throws with the total in the message. A negative index
			// fails on the array access instead.
			if (allElements.Length <= index)
			{
				throw new Exception(string.Format("You attempted to access an element with index {0} but there were only {1} elements total. (Index out of bounds)", index, allElements.Length));
			}
			return allElements[index];
		}

		/// <summary>
		/// Retries up to 10 more times, 500 ms apart, so a missing element costs about five seconds
		/// before null is returned. The document reference is taken once, so the retries search
		/// that same document.
		/// </summary>
		public IHTMLElement GetElementById(string elementId)
		{
			HTMLDocument document = (HTMLDocument) IE.Document;
			IHTMLElement element = document.getElementById(elementId);

			for (int i = 0; element == null && i < 10; i++)
			{
				Thread.Sleep(500);
				element = document.getElementById(elementId);
			}

			return element;
		}

		public string GetInputValue(string inputId)
		{
			// Null here means no element with that id appeared within the retry window.
			IHTMLInputElement inputElement  = GetInputElement(inputId);
			
			if( inputElement == null )
			{
				return null;
			}

			return inputElement.value;
		}

		public IHTMLElement GetElementByValue(string tagName, string elementValue)
		{
			int i = 0;

			// The same retry pattern as GetElementById, except that each attempt re-reads
			// IE.Document.
			IHTMLElement element = GetElementByValueOnce(tagName, elementValue);
			while( element == null && i < 10 )
			{
				Thread.Sleep(500);
				element = GetElementByValueOnce(tagName, elementValue);
				i++;
			}

			return element;
		}

		public IHTMLElement GetElementByTitle(string tagName, string elementTitle)
		{
			int i = 0;

			IHTMLElement element = GetElementByTitleOnce(tagName, elementTitle);
			while (element == null && i < 10)
			{
				Thread.Sleep(500);
				element = GetElementByTitleOnce(tagName, elementTitle);
				i++;
			}

			return element;
		}

		//This method isnt used by the Xml commands
		private HTMLMapElement GetMapElement(string inputId)
		{
			 return (HTMLMapElement)GetElementById(inputId);
		}

		//This method isnt used by the Xml commands
		private HTMLAnchorElement GetAnchorElement(string inputId)
		{
			return (HTMLAnchorElement)GetElementById(inputId);
		}

		//This method isnt used by the Xml commands
		private HTMLInputElement GetCheckboxElement(string inputId)
		{
			return (HTMLInputElement)GetElementById(inputId);
		}

		/// <summary>
		/// Returns the first element of the given tag, in document order, whose innerText equals
		/// elementValue exactly, including case and whitespace.
		/// </summary>
		private IHTMLElement GetElementByValueOnce(string tagName, string elementValue)
		{
			HTMLDocument document = (HTMLDocument) IE.Document;
			IHTMLElementCollection col = document.getElementsByTagName(tagName);

			foreach( IHTMLElement o in col)
			{
				if( o.innerText == elementValue )
				{
					return o;
				}
			}

			return null;
		}

		private IHTMLElement GetElementByTitleOnce(string tagName, string elementTitle)
		{
			HTMLDocument document = (HTMLDocument)IE.Document;
			IHTMLElementCollection col = document.getElementsByTagName(tagName);

			foreach (IHTMLElement o in col)
			{
				// Matches the title attribute exactly; the first match in document order wins.
				if (o.title == elementTitle)
				{
					return o;
				}
			}

			return null;
		}


		private IHTMLInputElement GetInputElement(string inputId)
		{
			// A null lookup result passes through the cast as null. An element that does not
			// expose IHTMLInputElement makes the cast throw InvalidCastException.
			return (IHTMLInputElement) GetElementById(inputId);
		}

		//This method isnt used by the Xml commands
		private IHTMLInputElement GetInputElementByName(string inputName)
		{
			return this.GetInputElementByName(inputName, false);
		}

		/// <summary>
		/// Searches in two stages. First it looks for the name among the input elements from
		/// GetAllInputElements, or among the cached array when reUseLastFields is true. Then it
		/// falls back to getElementsByName and returns the first result that is an input. Passing
		/// true requires an earlier call with false, so the cache is filled, and the cache reflects
		/// the page it was built from.
		/// </summary>
		private IHTMLInputElement GetInputElementByName(string inputName, bool reUseLastFields)
		{
			if( !reUseLastFields )
			{
				inputs = GetAllInputElements();
			}

			foreach (IHTMLInputElement input in inputs)
			{
				if( input.name == inputName )
				{
					return input;
				}
			}

			IHTMLElementCollection col = ((HTMLDocument)IE.Document).getElementsByName(inputName);

			foreach( object o in col)
			{
				if( o is IHTMLInputElement )
				{
					return (IHTMLInputElement)o;
				}
			}

			return null;
		}

		//This method isnt used by the Xml commands
		private IHTMLInputElement GetInputElementByIndex(int index)
		{
			return (IHTMLInputElement) this.GetElementByIndex(index);
		}

		//This method isnt used by the Xml commands
		private HTMLSelectElement GetSelectElement(string inputId)
		{
			return (HTMLSelectElement) GetElementById(inputId);
		}

		//This method isnt used by the Xml commands
		private HTMLTextAreaElement GetTextAreaElement(string inputId)
		{
			return (HTMLTextAreaElement) GetElementById(inputId);
		}
	
		public HTMLSpanElementClass[] GetAllSpans()
		{
			// Keeps only objects of the concrete span class, in document order.
			IHTMLElementCollection eleCol = Document.all;
			ArrayList vals = new ArrayList();

			foreach (object ele in eleCol)
			{
				if (ele is HTMLSpanElementClass)
				{
					HTMLSpanElementClass iele = (HTMLSpanElementClass)ele;
					vals.Add(iele);
				}
			}

			return (HTMLSpanElementClass[])vals.ToArray(typeof(HTMLSpanElementClass));
		}

		//This method isnt used by the Xml commands
		public IHTMLAnchorElement[] GetAllAnchors()
		{
			IHTMLElementCollection eleCol = Document.all;
			ArrayList vals = new ArrayList();

			foreach (IHTMLElement ele in eleCol)
			{
				// Keeps A elements, and elements whose class attribute contains "nav"
				// (case-sensitive). In both cases the element must also expose IHTMLAnchorElement.
				if ((ele.tagName == "A" || ele.className != null && ele.className.Contains("nav")) && ele is IHTMLAnchorElement)
				{
					IHTMLAnchorElement iele = (IHTMLAnchorElement)ele;
					vals.Add(iele);
				}
			}

			return (IHTMLAnchorElement[])vals.ToArray(typeof(IHTMLAnchorElement));
		}

		public HTMLInputButtonElementClass[] GetAllButtons()
		{
			IHTMLElementCollection eleCol = Document.all;
			ArrayList vals = new ArrayList();

			foreach (IHTMLElement ele in eleCol)
			{
				IHTMLElement2 temp = (IHTMLElement2)ele;
				// Requires both the input test and the concrete input-button class, so only
				// button-type inputs such as type="button" qualify.
				if (IsInputElement(ele) && ele is HTMLInputButtonElementClass)
				{
					HTMLInputButtonElementClass iele = (HTMLInputButtonElementClass)ele;
					vals.Add(iele);
				}
			}

			return (HTMLInputButtonElementClass[])vals.ToArray(typeof(HTMLInputButtonElementClass));
		}

		public IHTMLInputElement[] GetAllFileInputs()
		{
			IHTMLInputElement[] all = this.GetAllInputElements();
			ArrayList vals = new ArrayList();
			foreach (IHTMLInputElement ele in all)
			{
				// The type comparison is case-insensitive, so "FILE" and "file" both match.
				if (ele.type.ToLower() == "file")
				{
					vals.Add(ele);
				}
			}
			return (IHTMLInputElement[])vals.ToArray(typeof(IHTMLInputElement));
		}


		//This method isnt used by the Xml commands
		public IHTMLInputElement[] GetAllSubmitButtonElements()
		{
			IHTMLInputElement[] all = this.GetAllInputElements();
			ArrayList vals = new ArrayList();
			foreach( IHTMLInputElement ele in all )
			{
				if( ele.type.ToLower() == "submit" )
				{
					vals.Add(ele);
				}
			}
			return (IHTMLInputElement[])vals.ToArray(typeof(IHTMLInputElement));
		}

		//This method isnt used by the Xml commands
		public IHTMLInputElement[] GetAllInputRadioElements()
		{
			IHTMLInputElement[] all = this.GetAllInputElements();
			ArrayList vals = new ArrayList();
			foreach (IHTMLInputElement ele in all)
			{
				if (ele.type.ToLower() == "radio")
				{
					vals.Add(ele);
				}
			}
			return (IHTMLInputElement[])vals.ToArray(typeof(IHTMLInputElement));
		}

		//This method isnt used by the Xml commands
		public IHTMLTable[] GetAllTables()
		{
			IHTMLElementCollection eleCol = Document.all;
			ArrayList vals = new ArrayList();

			foreach (IHTMLElement ele in eleCol)
			{
				// Matches on the table class or on the tag name in upper or lower case. The cast
				// then requires IHTMLTable.
				if (ele is HTMLTableClass || ele.tagName == "TABLE" || ele.tagName == "table")
				{
					IHTMLTable iele = (IHTMLTable)ele;
					vals.Add(iele);
				}
			}

			return (IHTMLTable[])vals.ToArray(typeof(IHTMLTable));
		}

		/// <summary>
		/// Returns true for any element exposing IHTMLInputElement. Otherwise the class attribute
		/// or tag name must be one of the listed all-upper or all-lower spellings, so a class of
		/// "Input" does not match.
		/// </summary>
		public bool IsInputElement(IHTMLElement ele)
		{
			return ((ele is IHTMLInputElement) ||
				ele.className == "SELECT" ||
				ele.className == "select" ||
				ele.className == "input" ||
				ele.className == "INPUT" ||
				ele.className == "button" ||
				ele.className == "BUTTON" ||
				ele.tagName == "INPUT" ||
				ele.tagName == "input");
		}

		//This method isnt used by the Xml commands
		public IHTMLInputElement[] GetAllInputElements()
		{
			IHTMLElementCollection eleCol = Document.all;
			ArrayList vals = new ArrayList();

			foreach(IHTMLElement ele in eleCol)
			{
				//dirty hack to ensure that IHTMLInputElement is available in mshtml
				if (ele is IHTMLInputElement)
				{
					IHTMLInputElement iele2 = (IHTMLInputElement)ele;
				}

				// IsInputElement is already true whenever the element is IHTMLInputElement, so
				// this condition keeps exactly the elements that expose IHTMLInputElement.
				if (IsInputElement(ele) && ele is IHTMLInputElement)
				{
					IHTMLInputElement iele = (IHTMLInputElement)ele;
					vals.Add(iele);
				}
			}

			return (IHTMLInputElement[])vals.ToArray(typeof(IHTMLInputElement));
		}

		public object GetElementAttribute(string elementId, string attributeName)
		{
			IHTMLElement ele = this.GetElementById(elementId);
			
			if( ele == null )
			{
				return null;
			}

			// Flag 0 is the default lookup mode for MSHTML getAttribute. Null is returned when the
			// element itself was not found.
			return ele.getAttribute(attributeName, 0);
		}

		public bool DoesElementExist(string elementId)
		{
			// A false result only comes after GetElementById's full retry window of about five
			// seconds.
			IHTMLElement ele = GetElementById(elementId);
			return !(ele == null);
		}

		public void ClickElement(string elementID)
		{
			IHTMLElement ele;

			lock (this.webAutoLock)
			{
				// Resetting before the click keeps a completion flag left over from the previous
				// page from ending the wait early. Completion then needs fresh events from this
				// click.
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			ele = GetElementById(elementID);

			// A missing id reaches this line as null after the retries and ends in
			// NullReferenceException.
			ele.click();

			WaitForComplete();
		}

		public void ClickMap(string mapId)
		{
			HTMLMapElement ele;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			ele = GetMapElement(mapId);

			ele.click();

			WaitForComplete();
		}

		//This method isnt used by the Xml commands
		public void ClickAnchor(string anchorId)
		{
			HTMLAnchorElement ele;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			ele = GetAnchorElement(anchorId);

			ele.click();

			WaitForComplete();
		}

		//This method isnt used by the Xml commands
		public void ClickAnchor(HTMLAnchorElement anchor)
		{
			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			anchor.click();

			WaitForComplete();
		}

		public void ClickAnchorWithParent(string parentControlId, string anchorId)
		{
			HTMLAnchorElement ele;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			// The ids are joined with no separator. Example: "ctl00_Main_" and "lnkNext" give
			// "ctl00_Main_lnkNext".
			anchorId = parentControlId + anchorId;

			ele = GetAnchorElement(anchorId);

			ele.click();

			WaitForComplete();
		}

		public void ClickAnchorWithValue(string anchorValue)
		{
			HTMLAnchorElement el;
			
			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			// Finds the first A element whose visible text equals anchorValue.
			el = (HTMLAnchorElement)GetElementByValue("A", anchorValue);

			el.click();

			WaitForComplete();
		}

		public void ClickInputWithValue(string inputValue)
		{
			HTMLInputElement el;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			el = (HTMLInputElement)GetElementByValue("INPUT", inputValue);

			el.click();

			WaitForComplete();
		}

		public void ClickInputWithTitle(string inputTitle)
		{
			HTMLInputElement el;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			// Searches INPUT elements by their title attribute.
			el = (HTMLInputElement)GetElementByTitle("INPUT", inputTitle);

			el.click();

			WaitForComplete();
		}

		public void ClickAnchorWithHREF(string href)
		{
			IHTMLAnchorElement[] anchors;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			anchors = GetAllAnchors();

			foreach (IHTMLAnchorElement anchor in anchors)
			{
				// Compares the href string the browser reports for each anchor exactly. If no
				// anchor matches, the exception below is thrown and nothing is clicked.
				if (anchor.href == href)
				{
					((HTMLAnchorElement)anchor).click();
					WaitForComplete();
					return;
				}
			}

			throw new Exception("I was supposed to click an achor with href " + href + ", but i could not find it.");
		}

		public void ClickAnchorWithName(string name)
		{
			IHTMLAnchorElement[] anchors;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			anchors = GetAllAnchors();

			foreach (IHTMLAnchorElement anchor in anchors)
			{
				if (anchor.name == name)
				{
					((HTMLAnchorElement)anchor).click();
					WaitForComplete();
					return;
				}
			}

			throw new Exception("I was supposed to click an achor with name " + name + ", but i could not find it.");
		}


		public void ClickAnchorWithTitle(string title)
		{
			IHTMLAnchorElement[] anchors;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			anchors = GetAllAnchors();

			foreach (IHTMLAnchorElement anchor in anchors)
			{
				if (((HTMLAnchorElement)anchor).title == title)
				{
					((HTMLAnchorElement)anchor).click();
					WaitForComplete();
					return;
				}
			}

			throw new Exception("I was supposed to click an achor with title " + title + ", but i could not find it.");
		}

		public void ClickButton(string buttonId)
		{
			IHTMLInputElement ele;
			DispHTMLInputElement el;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			ele = GetInputElement(buttonId);
			// The click is issued through the dispatch interface of the input element.
			el = (DispHTMLInputElement)ele;
			el.click();
			
			WaitForComplete();
		}

		/// <summary>
		/// Only the first file input with the given name is used. The click runs on another thread
		/// and the caller waits at most 5000 ms for it, so a click that blocks cannot hold up
		/// setting the value. The file field is assigned before Start so the new thread sees the
		/// element.
		/// </summary>
		public void ClickBrowseAndFillFileInputWithName(string fileName, string filePath)
		{
			IHTMLInputElement[] inputs = this.GetAllFileInputs();
			foreach (IHTMLInputElement ele in inputs)
			{
				if (ele.name == fileName)
				{
					Thread t = new Thread(new ThreadStart(this.ThreadClick));
					this.file = ele;
					t.Start();
					t.Join(5000);
					ele.value = filePath;
					break;
				}
			}
		}

		private void ThreadClick()
		{
			// Exceptions are swallowed here because an unhandled exception on a separate thread
			// would end the whole process.
			try
			{
				DispHTMLInputElement el = (DispHTMLInputElement)file;
				el.click();
			}
			catch { }
		}

		/// <summary>
		/// Clicks the first button-type input whose value matches and waits for the page. If none
		/// matches, it returns silently.
		/// </summary>
		public void ClickButtonWithValue(string buttonValue)
		{
			HTMLInputButtonElementClass[] buttons = this.GetAllButtons();

			foreach (HTMLInputButtonElementClass b in buttons)
			{
				if (b.value == buttonValue)
				{
					lock (this.webAutoLock)
					{
						this.isDocumentComplete = false;
						this.downloads = 0;
					}

					b.click();
					WaitForComplete();

					break;
				}
			}

		}

		public void ClickSubmitButtonWithValue(string buttonValue)
		{
			// Unlike ClickButtonWithValue, a missing match here throws.
			IHTMLInputElement[] buttons = this.GetAllSubmitButtonElements();
			DispHTMLInputElement el;

			foreach(IHTMLInputElement b in buttons)
			{
				if( b.value == buttonValue )
				{
					lock (this.webAutoLock)
					{
						this.isDocumentComplete = false;
						this.downloads = 0;
					}

					el = (DispHTMLInputElement)b;
					el.click();
					WaitForComplete();

					return;
				}
			}

			throw new Exception("Was told to click " + buttonValue + " but i couldn't find it.");
		}

		public void ClickImageInputWithSource(string imgSource)
		{
			IHTMLInputElement[] buttons = this.GetAllInputElements();
			DispHTMLInputElement el;

			foreach (IHTMLInputElement b in buttons)
			{
				// The type check is case-insensitive; the src comparison is exact. No match
				// returns silently.
				if (b.type.ToLower() == "image" && b.src == imgSource)
				{
					lock (this.webAutoLock)
					{
						this.isDocumentComplete = false;
						this.downloads = 0;
					}

					el = (DispHTMLInputElement)b;
					el.click();
					WaitForComplete();

					break;
				}
			}
		}

		public void ClickImageInputWithAlt(string imgAlt)
		{
			IHTMLInputElement[] buttons = this.GetAllInputElements();
			DispHTMLInputElement el;

			foreach (IHTMLInputElement b in buttons)
			{
				// Matches image inputs by their alt text exactly. No match returns silently.
				if (b.type.ToLower() == "image" && b.alt == imgAlt)
				{
					lock (this.webAutoLock)
					{
						this.isDocumentComplete = false;
						this.downloads = 0;
					}

					el = (DispHTMLInputElement)b;
					el.click();
					WaitForComplete();

					break;
				}
			}
		}

		/// <summary>
		/// The index counts only the entries of GetAllButtons, not all elements. Example: index 2
		/// clicks the third button-type input on the page.
		/// </summary>
		public void ClickButtonByIndex(int index)
		{
			HTMLInputButtonElementClass[] buttons;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			buttons = this.GetAllButtons();
		
			if (buttons.Length <= index)
			{
				throw new Exception(string.Format("You attempted to access a button with index {0} but there were only {1} buttons total. (Index out of bounds)", index, buttons.Length));
			}

			buttons[index].click();
			WaitForComplete();
		}

		///This method is incomplete and undesired
		public void ClickFirstButton()
		{
			IHTMLElementCollection eleCol = this.Document.all;
			
			foreach (IHTMLElement ele in eleCol)
			{
				if (ele is IHTMLInputElement)
				{
					// Class attribute values are compared exactly, so only "INPUT" or "button"
					// qualify. If nothing qualifies, the method returns without clicking.
					if (ele.className == "INPUT" || ele.className == "button")
					{
						lock (this.webAutoLock)
						{
							this.isDocumentComplete = false;
							this.downloads = 0;
						}

						DispHTMLInputElement el = (DispHTMLInputElement)ele;
						el.click();
						WaitForComplete();

						return;
					}
				}
			}
		}

		/// <summary>
		/// The flags are reset, but there is no wait afterwards, so the call returns as soon as the
		/// click is issued.
		/// </summary>
		public void ClickCheckbox(string radioId)
		{
			HTMLInputElement ele;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			ele = GetCheckboxElement(radioId);
			ele.click();
		}

		public void ClickRadio(string radioId)
		{
			IHTMLInputElement[] inputs = GetAllInputRadioElements();
			DispHTMLInputElement el;

			foreach (IHTMLInputElement ele in inputs)
			{
				// Matches the name attribute and clicks the first radio of that group in document
				// order; no wait follows.
				if( ele.name == radioId )
				{
					lock (this.webAutoLock)
					{
						this.isDocumentComplete = false;
						this.downloads = 0;
					}

					el = (DispHTMLInputElement)ele;
					el.click();

					break;
				}
			}
		}

		public void ClickRadioWithValue(string elementValue)
		{
			IHTMLInputElement[] inputs = GetAllInputRadioElements();
			DispHTMLInputElement el;

			foreach (IHTMLInputElement ele in inputs)
			{
				// Clicks the first radio whose value matches, in any group; no wait follows.
				if( ele.value == elementValue )
				{
					lock (this.webAutoLock)
					{
						this.isDocumentComplete = false;
						this.downloads = 0;
					}

					el = (DispHTMLInputElement)ele;
					el.click();

					break;
				}
			}
		}

		public void ClickRadioWithValueAndName(string elementValue, string name)
		{
			IHTMLInputElement[] inputs = this.GetAllInputRadioElements();
			DispHTMLInputElement el;

			foreach(IHTMLInputElement ele in inputs)
			{
				// Both value and name must match, which picks one option within a specific group.
				if( ele.value == elementValue && ele.name == name)
				{
					lock (this.webAutoLock)
					{
						this.isDocumentComplete = false;
						this.downloads = 0;
					}

					el = (DispHTMLInputElement)ele;
					el.click();
					
					break;
				}
			}
		}

		//This method isnt used by the Xml commands
		public string LocationURL
		{
			get
			{
				return IE.LocationURL;
			}
		}

		public void Navigate(string url)
		{
			object strEmpty;

			// Logger is a project helper; the call records the address before navigating.
			Logger.WriteToLog("Navigating to " + url);

			lastUrl = url;

			lock (this.webAutoLock)
			{
				this.isDocumentComplete = false;
				this.downloads = 0;
			}

			strEmpty = "";

			// The same empty object fills the four optional arguments: flags, target frame, post
			// data and headers.
			IE.Navigate(url, ref strEmpty, ref strEmpty, ref strEmpty, ref strEmpty);

			// Blocks until the timer declares completion or TimeoutSeconds polls have passed.
			WaitForComplete();
		}

		public void ExecuteScript(string script)
		{
			// Runs the script in the page's window as JavaScript; any return value is discarded.
			Document.parentWindow.execScript(script, "Javascript");
		}

		public void ShowMessageBox(string message, string caption)
		{
			// Modal, so a script containing this command pauses until the user dismisses the box.
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Polls the completion flag once per second. Application.DoEvents pumps the calling
		/// thread's messages so browser events delivered there can run. With the default 30
		/// seconds, the wait ends either when the timer marks the page complete or with
		/// TimeoutException after 30 polls.
		/// </summary>
		private void WaitForComplete()
		{
			int seconds = 0;
			bool dc;

			lock (this.webAutoLock)
			{
				dc = this.isDocumentComplete;
			}

			while (!dc && seconds != TimeoutSeconds)
			{
				Thread.Sleep(1000);
				Application.DoEvents();
				seconds++;
				lock (this.webAutoLock)
				{
					dc = this.isDocumentComplete;
				}
			}

			// The test uses only the poll counter, so reaching the limit throws TimeoutException.
			if (seconds == TimeoutSeconds)
			{
				throw new TimeoutException();
			}
		}	

		/// <summary>
		/// With failIfNotExist false, a missing checkbox is skipped silently. Setting the checked
		/// property directly does not raise click events, unlike ClickCheckbox.
		/// </summary>
		public void SetCheckboxValue(string checkboxId, bool isChecked, bool failIfNotExist)
		{
			IHTMLInputElement el = GetInputElement(checkboxId);

			if (el == null && failIfNotExist)
			{
				throw new ApplicationException("CheckBox ID: " + checkboxId + " was not found.");
			}

			if( el != null )
			{
				el.@checked = isChecked;
			}
		}

		public void SetInputStringValue(string inputId, string elementValue)
		{
			IHTMLInputElement el = GetInputElement(inputId);
			
			// A missing element leads to NullReferenceException on this assignment.
			el.value = elementValue;
		}

		public void SetInputStringValueByName(string inputName, string elementValue)
		{
			// This overload always rescans the page for inputs.
			this.SetInputStringValueByName(inputName, elementValue, false);
		}

		public void SetInputStringValueByName(string inputName, string elementValue, bool reuseElements)
		{
			IHTMLInputElement el = this.GetInputElementByName(inputName, reuseElements);

			// A missing field is logged rather than thrown, so a script continues past it.
			if( el == null )
			{
				Logger.WriteToLog("Was told to set '" + inputName + "' to '" + elementValue
					+ "', but i could not find the input field on this page.");
				return;
			}

			el.value = elementValue;
		}

		public void SetInputFileStringValue(string inputID, string elementValue)
		{
			// Focuses the document and then the element, pausing 200 ms and then 1000 ms, before
			// assigning the value. Any failure is swallowed, so the caller never sees an error.
			IHTMLInputElement ele = this.GetInputElement(inputID);
			try
			{
				((HTMLDocument)IE.Document).focus();
				Thread.Sleep(200);
				((IHTMLElement2)ele).focus();
				Thread.Sleep(1000);
				ele.value = elementValue;
			}
			catch { }
		}

		public void SetInputIntValue(string inputId, int elementValue)
		{
			IHTMLInputElement el = GetInputElement(inputId);
			// Example: 42 becomes "42".
			el.value = elementValue.ToString();
		}

		public void SetTextAreaValue(string inputId, string val)
		{
			HTMLTextAreaElementClass el = (HTMLTextAreaElementClass)GetTextAreaElement(inputId);
			el.value = val;
		}

		public void SelectValueByIndex(string inputId, int index)
		{
			HTMLSelectElementClass el = (HTMLSelectElementClass)GetSelectElement(inputId);
			// Selects by position among the options; 0 is the first option.
			el.selectedIndex = index;
		}

		/// <summary>
		/// Assigning value selects the option whose value attribute equals val.
		/// </summary>
		public void SelectValueByValue(string inputId, string val)
		{
			HTMLSelectElementClass el = (HTMLSelectElementClass)GetSelectElement(inputId);
			el.value = val;
		}

		/// <summary>
		/// Finds the option by its text in the select's innerHTML. The markup must have the form
		/// OPTION value=digits&gt;text&lt;, with an unquoted numeric value and no other attributes.
		/// Example: &lt;OPTION value=12&gt;Canada&lt;/OPTION&gt; with option "Canada" sets value
		/// "12". Matching ignores case, and Regex.Escape keeps the option text literal. With no
		/// match, the selection is left unchanged.
		/// </summary>
		public void SelectValueByOption(string inputId, string option)
		{
			HTMLSelectElementClass el = (HTMLSelectElementClass)GetSelectElement(inputId);
			string innerHTML = el.innerHTML;
			string re = "<OPTION value=(?<val>\\d+)>" + Regex.Escape(option) + "<";
			Regex regex = new Regex(re, RegexOptions.Singleline | RegexOptions.IgnoreCase);
			Match m = regex.Match(innerHTML);
			if (m.Success)
			{
				el.value = m.Groups["val"].Value;
			}
		}

		private void IE_DocumentComplete(object pDisp,ref object URL)
		{
			lock (this.webAutoLock)
			{
				DateTime now = DateTime.Now;
				// A finished document counts as activity, so completion is still declared only
				// after a quiet timer tick.
				this.eventsFired++;
			}
		}

		private void IE_NavigateComplete2(object pDisp,ref object URL)
		{	
			lock (this.webAutoLock)
			{
				DateTime now = DateTime.Now;
				// Navigation completion also counts as activity, extending the busy period.
				this.eventsFired++;
			}
		}

		/// <summary>
		/// Runs every eventTimerGap ms on a pool thread as a small state machine. A tick with
		/// events sets firingEvents and clears the count. The first later tick with no events marks
		/// the document complete and clears firingEvents. If no event arrives after a reset,
		/// completion is never set and WaitForComplete times out. The flag stays true until the
		/// next action resets it.
		/// </summary>
		private void TimerDocumentComplete(object o)
		{
			lock (this.webAutoLock)
			{
				DateTime now = DateTime.Now;
				if (this.eventsFired > 0)
				{
					if (!this.firingEvents)
					{
						this.firingEvents = true;
					}
					this.eventsFired = 0;
				}
				else if (firingEvents)
				{
					this.isDocumentComplete = true;
					this.firingEvents = false;
				}
			}
		}

		/// <summary>
		/// Looks for the registered shell window whose handle equals the main window handle of the
		/// started process, then adopts it as IE and signals waitForRegister. Nothing happens when
		/// process is null.
		/// </summary>
		private void windows_WindowRegistered(int ICookie)
		{
			if (this.process == null)
			{
				return;
			}

			for (int i = 0; i < this.windows.Count; i++)
			{
				// Windows that are not InternetExplorer objects become null here.
				InternetExplorer w = windows.Item(i) as InternetExplorer;
			
				IntPtr handle = new IntPtr(-1);
				try 
				{ 
					// For a null window, or when HWND cannot be read, the exception is caught and
					// handle keeps -1, which matches no process window.
					handle = new IntPtr(w.HWND);
				}
				catch { }

				if (w != null && handle == process.MainWindowHandle)
				{
					this.IE = w;
					waitForRegister.Set();
					return;
				}
			}
		}

		void IDisposable.Dispose()
		{
			// Does the same shutdown as Close, but checks IE for null first, so disposing after
			// Close does not fail at Quit.
			this.pageLoadTimer.Dispose();
			if (IE != null)
				IE.Quit();
			//mild hack to make sure that when the quit method fails or does not work
			//that the ie.exe starter process is running.
			//process is null for cases where the attach method is used instead of the start method.
			if (process != null)
			{
				try
				{
					// Killing an already-exited process throws, and the exception is swallowed
					// here.
					process.Kill();
				}
				catch { }
			}
			IE = null;
		}
	}
}
