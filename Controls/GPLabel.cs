/*
 * The label GPLabelandText shows beside its text box; a plain Label.
 */
using System.Windows.Forms;

namespace Syvetix.Controls
{
    public class GPLabel : Label
    {
    }
}
