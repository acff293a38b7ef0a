/*
 * Holds the shared background and border colours that the other controls draw with.
 */
using System.Drawing;

namespace Syvetix.Controls
{
    public class GPUtils
    {
        public static Color backColor = System.Drawing.Color.FromArgb(231, 231, 239);
        public static Color borderColor = Color.FromArgb(0x7b, 0x9e, 0xbd);
    }
}
