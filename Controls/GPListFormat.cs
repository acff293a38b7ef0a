/*
 * How a GPList column formats its values. The columns only store it and hand it back through
 * Format, so one format is all the code base needs.
 */
namespace Syvetix.Controls
{
    public enum GPListFormat
    {
        Default
    }
}
