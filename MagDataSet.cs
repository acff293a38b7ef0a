/*
 * Extends DataSet with constructors that can build the schema and that bump a static instance
 * counter, plus a method that strips every relation and constraint so rows can load unchecked.
 */
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using System.Xml;

namespace Syvetix {
	public partial class MagDataSet : DataSet {
		private XmlTextWriter xmlWriter;
		private ProgressBar prog;
		private ProgressBar progtot;
		private Label stage;
		private bool hideorig = true;
		private bool writingSchema;
		private bool wroteoi;
		public bool combined;
		public static StreamWriter logwriter;

		private static int refcount;

		public MagDataSet()
		{
			refcount++;
			ConstructDataSet();
		}


		public MagDataSet(string name) : base(name) {
			ConstructDataSet();
		}


		public MagDataSet(bool construct) {
			refcount++;
			if(construct) {
				ConstructDataSet();
			}
		}

		public MagDataSet(bool contruct,bool hideoriginals) {
			refcount++;
			if(contruct) {
				// The hide-originals flag is only applied when construction runs; otherwise it
				// keeps its default of true.
				hideorig = hideoriginals;
				ConstructDataSet();
			}
		}

		public void ScrewConstraints() {
			this.EnforceConstraints = false;
			// Relations go first, since a unique constraint that a relation still relies on cannot
			// be removed while that relation exists.
			this.Relations.Clear();
			for (int i = this.Tables.Count - 1; i >= 0; i--) {
				this.Tables[i].Constraints.Clear();
			}
		}
	}
}
