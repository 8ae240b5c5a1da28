// Stand-in for DevComponents DotNetBar: the enumerations the program's forms set (look and layout choices).
namespace DevComponents.DotNetBar
{
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eButtonStyle { Default, ImageAndText, TextOnlyAlways }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eOrientation { Horizontal, Vertical }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eVerticalItemsAlignment { Top, Middle, Bottom }
    public enum eItemAlignment { Near, Center, Far }
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, Office2010, Windows7, StyleManagerControlled, Metro, OfficeMobile2014, Office2013, Office2016 }
    public enum eStyle { Office2007Blue, Office2010Blue, Metro, OfficeMobile2014, Office2016 }
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, DoubleLine, Etched, Raised, Sunken }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eRibbonTabGroupColor { Default, Blue, Green, Purple, Orange, Magenta }
    /// <summary>
    /// Only None, F1 and F2 exist in this stub, while DotNetBar's eShortcut names many more keys
    /// and key combinations.
    /// </summary>
    public enum eShortcut { None, F1 = System.Windows.Forms.Keys.F1, F2 = System.Windows.Forms.Keys.F2 }
    public enum eSuperTabStyle { Office2007, VisualStudio2008Document, WinMediaPlayer12 }
    public enum eTabItemColor { Default, Blue, Green, Orange, Red }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultiLine }
    public enum eTabStripStyle { Flat, VS2005Dock, Office2007Document }
    public enum eColorSchemePart { None, MenuBorder, BarBackground }
    public enum eButtonColor { Default, Blue, Orange }
    public enum eEventSource { Code, Mouse, Keyboard }
}

namespace DevComponents.AdvTree
{
    public enum eTreeAction { Code, Mouse, Keyboard, Expand, Collapse }
    public enum eCellLayout { Default, Horizontal, Vertical }
    public enum eCellPartAlignment { Default, NearCenter, FarCenter, NearTop, FarTop, CenterTop, NearBottom, FarBottom }
    public enum eColumnImageAlignment { Default, Left, Right }
    public enum eExpandButtonType { Rectangle, Ellipse, Image, Triangle }
    public enum eHorizontalAlign { Left, Center, Right }
    public enum eMultiSelectRule { SameParent, AnyNode }
    public enum eSelectionStyle { HighlightCells, FullRowSelect, NodeMarker }
    public enum eNodeRectanglePart { NodeBounds, NodeContentBounds, ExpandBounds, CellsBounds }
}
