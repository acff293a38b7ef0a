/*
 * Serializable record of a problem at a data node, with a quantity; two items are equal when
 * NodeName and StackString match, ignoring Error and Value.
 */
using System;

namespace SyveTix
{
	/// <summary>
	/// Summary description for CompleteItem.
	/// </summary>
	/// 
	[Serializable]
	public class CompleteItem
	{
		public CompleteItem()
		{}
		
		public CompleteItem(string nodeName, string error, string stackString, string badval)
		{
			NodeName = nodeName;
			Error = error;
			StackString = stackString;
			if (badval != null)
				badval = badval.Replace("$", "").Trim();
			Value = badval;
		}

		public override bool Equals(object obj)
		{
			CompleteItem cobj = obj as CompleteItem;
			if (cobj != null && cobj.NodeName == NodeName && cobj.StackString == StackString)
				return true;
			return false;
		}

		public override int GetHashCode()
		{
			return NodeName.GetHashCode();
		}

		public string NodeName;
		public string Error;
		public string StackString;
		public string Value;
		public int Quantity;
	}
}
