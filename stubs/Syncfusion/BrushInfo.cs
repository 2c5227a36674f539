// Stand-in for Syncfusion's BrushInfo and PatternStyle (cannot be had here); own code written from the callers.
using System.Drawing;

namespace Syncfusion.Drawing
{
    public enum PatternStyle
    {
        None = 0
    }

    /// <summary>How an area is filled: with no pattern, a plain fill in the fore color.</summary>
    public class BrushInfo
    {
        private readonly PatternStyle style;
        private readonly Color foreColor;
        private readonly Color backColor;

        public BrushInfo(Color color)
            : this(PatternStyle.None, color, color)
        {
        }

        public BrushInfo(PatternStyle style, Color foreColor, Color backColor)
        {
            this.style = style;
            this.foreColor = foreColor;
            this.backColor = backColor;
        }

        public PatternStyle Style
        {
            get { return style; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
        }

        public Color BackColor
        {
            get { return backColor; }
        }

        internal Brush CreateBrush()
        {
            return new SolidBrush(foreColor);
        }
    }
}
