/*
 * What a GPList needs from a header cell: its name, the width it asks for and the list it belongs
 * to, which the column collection sets when the column is added so that the cell can read the
 * focused row.
 */
namespace Syvetix.Controls
{
    public interface IGPListColumn
    {
        string Name { get; }

        /// <summary>
        /// The width the column collection gives the header cell and the cells below it.
        /// </summary>
        int SpecifiedWidth { get; }

        GPList List { get; set; }
    }
}
