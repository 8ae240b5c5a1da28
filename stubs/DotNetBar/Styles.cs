// Stand-in for DevComponents DotNetBar styling (ElementStyle, StyleManager, colour tables): the look
// settings the forms make; colours and fonts are applied where the real WinForms control has them.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ElementStyle
    {
        public string Name { get; set; }
        public string Class { get; set; } = "";
        public string Description { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public Color TextColor { get; set; }
        public Color TextShadowColor { get; set; }
        public Point TextShadowOffset { get; set; }
        public Font Font { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public bool WordWrap { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderLeftColor { get; set; }
        public Color BorderRightColor { get; set; }
        public Color BorderTopColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType Border { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public Image BackgroundImage { get; set; }

        /// <summary>Gives a control the colours and font of this style (those that are set).</summary>
        internal void ApplyTo(Control c)
        {
            // Only the back colour, text colour and font reach a control here; the gradient,
            // border, corner, padding, shadow and background image settings are only stored,
            // whereas DotNetBar draws them when it paints the element.
            if (!BackColor.IsEmpty) c.BackColor = BackColor;
            if (!TextColor.IsEmpty) c.ForeColor = TextColor;
            if (Font != null) c.Font = Font;
        }
    }

    /// <summary>The application-wide look: kept as the style the forms ask for.</summary>
    public class StyleManager : Component
    {
        public StyleManager() { }
        public StyleManager(IContainer container) { container?.Add(this); }

        public static eStyle Style { get; set; } = eStyle.Office2016;
        /// <summary>
        /// ManagerStyle only writes the shared static Style and nothing repaints open forms,
        /// whereas in DotNetBar changing the style restyles the application's controls.
        /// </summary>
        public eStyle ManagerStyle { get { return Style; } set { Style = value; } }
        public Color ManagerColorTint { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class StyleManagerAmbient : Component
    {
        public StyleManagerAmbient() { }
        public StyleManagerAmbient(IContainer container) { container?.Add(this); }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; set; }
        public Color BaseColor { get; set; }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public class SuperTabLinearGradientColorTable
    {
        public SuperTabLinearGradientColorTable() { }
        public SuperTabLinearGradientColorTable(Color color) { Colors = new[] { color }; }
        public SuperTabLinearGradientColorTable(Color start, Color end) { Colors = new[] { start, end }; }
        public Color[] Colors { get; set; } = new Color[0];
        public int GradientAngle { get; set; }
    }

    public class SuperTabColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; } = new SuperTabLinearGradientColorTable();
        public Color InnerBorder { get; set; }
        public Color OuterBorder { get; set; }
    }
}
