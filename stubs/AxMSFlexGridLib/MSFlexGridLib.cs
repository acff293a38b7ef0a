// Stand-in for the MSFlexGrid ActiveX interop (msflxgrd.ocx), outside code that can't be had here;
// for tests and local runs under Mono. The setting enums of the MSFlexGridLib type library that the callers use.
namespace MSFlexGridLib
{
    public enum AllowUserResizeSettings
    {
        flexResizeNone = 0,
        flexResizeColumns = 1,
        flexResizeRows = 2,
        flexResizeBoth = 3
    }

    public enum BorderStyleSettings
    {
        flexBorderNone = 0,
        flexBorderSingle = 1
    }

    // The callers use two spellings (flexScrollBarNone/flexScrollBarBoth and flexScrollNone/flexScrollBoth):
    // both are members here, with the same values.
    public enum ScrollBarsSettings
    {
        flexScrollBarNone = 0,
        flexScrollBarHorizontal = 1,
        flexScrollBarVertical = 2,
        flexScrollBarBoth = 3,
        flexScrollNone = 0,
        flexScrollHorizontal = 1,
        flexScrollVertical = 2,
        flexScrollBoth = 3
    }

    public enum SelectionModeSettings
    {
        flexSelectionFree = 0,
        flexSelectionByRow = 1,
        flexSelectionByColumn = 2
    }

    public enum FocusRectSettings
    {
        flexFocusNone = 0,
        flexFocusLight = 1,
        flexFocusHeavy = 2
    }

    // Value / 3 = horizontal (left, center, right), value % 3 = vertical (top, center, bottom);
    // General: numbers right, text left.
    public enum AlignmentSettings
    {
        flexAlignLeftTop = 0,
        flexAlignLeftCenter = 1,
        flexAlignLeftBottom = 2,
        flexAlignCenterTop = 3,
        flexAlignCenterCenter = 4,
        flexAlignCenterBottom = 5,
        flexAlignRightTop = 6,
        flexAlignRightCenter = 7,
        flexAlignRightBottom = 8,
        flexAlignGeneral = 9
    }
}
