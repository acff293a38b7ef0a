/*
 * Fills in missing values in a merged XML file using a completion list kept in completelist.xml,
 * and records items for that list. LoadCompletionList sets the shared static completionList and
 * workingdirectory, which the other methods then use. CompleteMergedFile reloads the list, streams
 * the merged file node by node into a ".new.xml" copy, and looks up a Value for each element
 * judged missing. AddCompletionItem needs the list loaded first, through StartCompletionList or
 * CompleteMergedFile. SaveList writes the list back to the directory used by the most recent load.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace SyveTix
{
	public class Complete
	{
		/// <summary>
		/// Shared by all methods and replaced on every load; it stays null until the first load.
		/// </summary>
		static ArrayList completionList;
		/// <summary>
		/// Set on each load so that SaveList writes to the directory the list came from.
		/// </summary>
		static string workingdirectory;

		public static string CompleteMergedFile(string mergedfile, string targetdirectory)
		{
			completionList = LoadCompletionList(targetdirectory);
			
			// With no entries nothing can be filled, so no output file is created and the caller
			// gets null.
			if(completionList==null || completionList.Count==0)
			{
				return null;
			}
			
			string newfilename = mergedfile + ".new.xml";

			try
			{
				using(FileStream reader = new FileStream(mergedfile, FileMode.Open, FileAccess.Read))
				using(FileStream writer = new FileStream(newfilename, FileMode.Create))
				{
					XmlTextReader xtr = new XmlTextReader(reader);
					// A null resolver keeps the reader from fetching external resources such as
					// DTDs.
					xtr.XmlResolver = null;
					XmlTextWriter xtw = new XmlTextWriter(writer, System.Text.Encoding.ASCII);
					
					// Holds one NodeInfo per open record element; GetStringFromErrorStack turns
					// this stack into the key used for list lookups.
					System.Collections.Stack errorstack = new System.Collections.Stack();
					
					while(xtr.Read())
					{
						switch(xtr.NodeType)
						{
							case XmlNodeType.CDATA:
								xtw.WriteCData(xtr.Value);
								break;
							case XmlNodeType.EndElement:
								
								if(errorstack.Count > 0)
								{
									// see if we need to pop the stack
									Extractor.NodeInfo tnode = (Extractor.NodeInfo)errorstack.Peek();
									
									// Only a closing tag whose name matches the top record pops
									// it, so closing tags of non-record elements leave the stack
									// unchanged.
									if(tnode.name == xtr.Name)
									{
										errorstack.Pop();
									}
								}
								
								xtw.WriteEndElement();
								break;
							case XmlNodeType.EntityReference:
								xtw.WriteEntityRef(xtr.Name);
								break;
							case XmlNodeType.ProcessingInstruction:
								xtw.WriteProcessingInstruction(xtr.Name,xtr.Value);
								break;
							case XmlNodeType.Text:
								xtw.WriteString(xtr.Value);
								break;
							case XmlNodeType.SignificantWhitespace:
								xtw.WriteString(xtr.Value);
								break;
							case XmlNodeType.Comment:
								xtw.WriteComment(xtr.Value);
								break;
							case XmlNodeType.Element:
								
								// Read before AttributeInfo examines the element, so a
								// self-closing tag such as <a/> can still be closed below.
								bool isempty = xtr.IsEmptyElement;
								bool wroteval = false;
								
								xtw.WriteStartElement(xtr.Name);
								
								Extractor.AttributeInfo atinfo = new Extractor.AttributeInfo(xtr);
								
								if(atinfo.IsRecord)
								{
									// The push comes before the define keys are added, so Peek
									// hands them to this record, or to the enclosing record if
									// this element is not one.
									errorstack.Push(new Extractor.NodeInfo(atinfo.NodeName));
								}
								
								// gather the define keys
								if(atinfo.DefineNames!=null && atinfo.DefineVals!=null)
								{
									// add the keys to the node
									string[] defNames = atinfo.DefineNames.Split('~');
									string[] defVals = atinfo.DefineVals.Split('~');
									// For example, names "a~b" with values "1" split into 2 and 1
									// parts, so this throws and the catch below deletes the
									// partial output.
									if(defNames.Length != defVals.Length)
									{
										throw new Exception("The defined names and values for this node are not the same lengths.");
									}
									
									for(int j=0;j<defNames.Length;j++)
									{
										((Extractor.NodeInfo)errorstack.Peek()).AddKey(defNames[j],defVals[j]);
									}
								}

								// Elements with neither a length nor a delimiter are copied
								// without a lookup.
								if(atinfo.Length != 0 || atinfo.Delimiter != String.Empty)
								{
									// only node types with length and delimiter can have a missing value
									string ff = Extractor.FormatNode(null, atinfo, errorstack);
									
									// if we have an empty tag
									if(ff.StartsWith("EE*"))
									{
										string stackstring = Extractor.GetStringFromErrorStack(errorstack);
										
										// is it in the complete list?
										CompleteItem citem = new CompleteItem(atinfo.NodeName,"missing",stackstring,null);
										
										// The search key is the node name, "missing" and the
										// current stack string; an entry counts as found when it
										// equals citem.
										int exindex = completionList.IndexOf(citem);
										
										if(exindex >= 0)
										{
											// in the list
											citem = (CompleteItem)completionList[exindex];
											
											wroteval = true;
											// Value is written first, and the loop below skips any
											// existing Value attribute, so it appears only once.
											xtw.WriteAttributeString("Value",citem.Value);
										}
									}
								}
							
								
								if(wroteval)
								{
									xtr.MoveToFirstAttribute();
									do
									{
										if(xtr.Name !="Value")
										{
											xtw.WriteAttributeString(xtr.Name,xtr.Value);
										}
										
									}while(xtr.MoveToNextAttribute());
								}
								else
								{
									xtw.WriteAttributes(xtr,false);
								}
								
								// if this is a singular tag, close it here
								if(isempty)
								{
									// A self-closing element produces no EndElement node, so
									// without this the following siblings would be nested inside
									// it.
									xtw.WriteEndElement();
								}
								
								break;
						}
					}
					
					xtr.Close();
					xtw.Close();
				}
				
				return newfilename;
			}
			catch(Exception)
			{
				// Removes a half-written output file; the bare throw rethrows the original
				// exception with its stack trace.
				if(File.Exists(newfilename))
				{
					File.Delete(newfilename);
				}
				throw;
			}
		}

		/// <summary>
		/// Overwrites completelist.xml in workingdirectory with the current entries; an empty or
		/// unloaded list writes nothing.
		/// </summary>
		public static void SaveList()
		{
			if(completionList==null || completionList.Count == 0)
			{
				return;
			}
			
			// Save the file
			try
			{
				using(FileStream stream = new FileStream(workingdirectory + "\\completelist.xml",FileMode.Create))
				{
					XmlSerializer xs = new XmlSerializer(typeof(CompleteItem[]));
					xs.Serialize(stream,completionList.ToArray(typeof(CompleteItem)));
				}
			}
			catch(Exception e)
			{
				e.ToString();
			}
		}

		/// <summary>
		/// The returned list is discarded; the call is made to reset the shared static state.
		/// </summary>
		public static void StartCompletionList(string directory)
		{
			LoadCompletionList(directory);
		}

		public static void AddCriticalError(string error)
		{
			AddCompletionItem("Overall","CRITICAL",error,null);
		}
		
		/// <summary>
		/// A repeat of an existing entry increments its Quantity and replaces its Error with the
		/// latest one; a new entry starts at Quantity 1.
		/// </summary>
		public static void AddCompletionItem(string nodeName, string error, string stackstring, string badval)
		{
			// is it in the list already
			CompleteItem citem = new CompleteItem(nodeName,error,stackstring,badval);
			int exitem = completionList.IndexOf(citem);
			
			if(exitem >= 0)
			{
				CompleteItem ref2use = (CompleteItem)completionList[exitem];
				ref2use.Quantity++;
				ref2use.Error = error;
			}
			else
			{
				citem.Quantity = 1;
				completionList.Add(citem);
			}
		}
		
		static void KillCompletionList(string directory)
		{
			try
			{
				if(File.Exists(directory + "\\completelist.xml"))
				{
					File.Delete(directory + "\\completelist.xml");
				}
			}
			catch
			{;
			}
		}

		/// <summary>
		/// Clears Error and Quantity on the loaded entries, so counts reflect only the current run
		/// while the other stored fields remain for lookups.
		/// </summary>
		static ArrayList LoadCompletionList(string directory)
		{
			workingdirectory = directory;
			
			// Starting from an empty list means a missing or unreadable file still leaves a
			// usable, empty list.
			completionList = new ArrayList();
			
			// load existing list
			if(File.Exists(directory + "\\completelist.xml"))
			{
				try
				{
					using(FileStream stream = new FileStream(directory + "\\completelist.xml",FileMode.Open))
					{
						XmlSerializer xs = new XmlSerializer(typeof(CompleteItem[]));
						Object o = xs.Deserialize(stream);
						CompleteItem[] list = (CompleteItem[])o;
				
						completionList = new ArrayList(list);

						foreach(CompleteItem item in completionList)
						{
							item.Error = null;
							item.Quantity = 0;
						}
					}
				}
				catch(Exception e)
				{
					e.ToString();
				}
			}
				
			return completionList;
		}
	}
}
