/*
 * The handler PSDFinder.PSDCodeChanged passes the newly chosen code and its description to.
 */
namespace Syvetix.Controls
{
    public delegate void PSDChangedEventHandler(object sender, string psdCode, string psdDescription);
}
