/*
 * Gives the formatter fixed paragraph settings: the flow direction, default run look, wrapping and
 * alignment passed in, with no indent or marker.
 */
using System.Windows;
using System.Windows.Media.TextFormatting;

namespace Infragistics.Windows.Text
{
    /// <summary>
    /// The direction, wrapping and alignment of a paragraph of text.
    /// </summary>
    internal class IGTextParagraphProperties : TextParagraphProperties
    {
        private readonly FlowDirection _flowDirection;
        private readonly TextRunProperties _defaultTextRunProperties;
        private readonly TextWrapping _textWrapping;
        private readonly IGTextAlignment _textAlignment;

        internal IGTextParagraphProperties(FlowDirection flowDirection, TextRunProperties defaultTextRunProperties, TextWrapping textWrapping, IGTextAlignment textAlignment)
        {
            _flowDirection = flowDirection;
            _defaultTextRunProperties = defaultTextRunProperties;
            _textWrapping = textWrapping;
            _textAlignment = textAlignment;
        }

        public override FlowDirection FlowDirection { get { return _flowDirection; } }
        /// <summary>
        /// Used for any run that gives no properties of its own; WpfTextMetricsProvider passes the
        /// same object it uses for the text.
        /// </summary>
        public override TextRunProperties DefaultTextRunProperties { get { return _defaultTextRunProperties; } }
        public override TextWrapping TextWrapping { get { return _textWrapping; } }

        /// <summary>
        /// IGTextAlignment lists its values in the order of TextAlignment.
        /// </summary>
        public override TextAlignment TextAlignment { get { return (TextAlignment)_textAlignment; } }

        public override double LineHeight { get { return 0; } }
        /// <summary>
        /// False for every line, the first included, since the value does not depend on the line.
        /// </summary>
        public override bool FirstLineInParagraph { get { return false; } }
        /// <summary>
        /// No marker, so lines get no bullet or number.
        /// </summary>
        public override TextMarkerProperties TextMarkerProperties { get { return null; } }
        public override double Indent { get { return 0; } }
    }
}
