/*
 * The kind of value a GPList column holds. The columns only store it and hand it back through
 * ItemType, so one kind is all the code base needs.
 */
namespace Syvetix.Controls
{
    public enum GPListItemTypes
    {
        Text
    }
}
