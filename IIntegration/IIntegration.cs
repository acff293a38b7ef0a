/*
 * Interface for a pluggable integration that takes string arguments, lists their descriptions, and
 * extracts a MagDataSet while updating UI progress controls.
 */
using System.Collections;
using System.Windows.Forms;
using Syvetix;

namespace IIntegration
{
    public interface IIntegration
    {
        MagDataSet Extract(ProgressBar curbar, ProgressBar totbar, Label curlab);
        void Init(string[] args);
        ArrayList GetArgDescriptions();
        string name { get; }
        string PackNum { get; }

    }
}
