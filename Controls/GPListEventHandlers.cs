/*
 * The handlers a GPList passes its events to. A column handler gets the header cell that raised it,
 * the list's focused row (null when none) and that row's focused column (-1 when none); an item
 * handler gets the clicked cell's text, its row and its column index.
 */
namespace Syvetix.Controls
{
    public delegate void GPListColumnEventHandler(IGPListColumn column, GPListRow row, int columnIndex);

    public delegate void GPListItemEventHandler(string val, GPListRow row, int colIndex);
}
