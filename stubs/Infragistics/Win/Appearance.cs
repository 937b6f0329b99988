// Stand-in for Infragistics.Win appearance types: a plain property bag; only BackColor (grid cells)
// and Image (toolbar tools) are read by the other stand-ins, the rest is accepted and ignored.
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// Colours, image and text settings of a grid element or tool.
    /// </summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Image Image { get; set; }
        public string TextHAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
    }

    /// <summary>
    /// Orientation of header text (accepted and ignored).
    /// </summary>
    public class TextOrientationInfo
    {
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection)
        {
        }
    }

    /// <summary>
    /// A boolean setting that may be left at its default.
    /// </summary>
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    /// <summary>
    /// Border styles (appearance only).
    /// </summary>
    public enum UIElementBorderStyle
    {
        Solid,
        Dotted
    }

    /// <summary>
    /// Gradient styles (appearance only).
    /// </summary>
    public enum GradientStyle
    {
        Vertical,
        Horizontal
    }

    /// <summary>
    /// Gradient alignment (appearance only).
    /// </summary>
    public enum GradientAlignment
    {
        Element
    }

    /// <summary>
    /// Alpha blending (appearance only).
    /// </summary>
    public enum Alpha
    {
        Transparent
    }

    /// <summary>
    /// Text trimming (appearance only).
    /// </summary>
    public enum TextTrimming
    {
        EllipsisCharacter
    }

    /// <summary>
    /// Text flow direction (appearance only).
    /// </summary>
    public enum TextFlowDirection
    {
        Horizontal
    }
}

namespace Infragistics.Win.Misc
{
    // The code imports this namespace without using a type from it.
    internal static class NamespacePlaceholder
    {
    }
}

namespace Infragistics.Shared
{
    // The code imports this namespace without using a type from it.
    internal static class NamespacePlaceholder
    {
    }
}
