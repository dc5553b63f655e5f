/*
 * Formats a text source line by line at the available width. It keeps the widest line's width,
 * with and without trailing white space, and adds up the line heights. It reads no text itself:
 * the formatter pulls runs from the source, and the paragraph properties decide whether lines
 * wrap.
 */
using System;
using System.Windows.Media.TextFormatting;

namespace Infragistics.Windows.Text
{
    /// <summary>
    /// Lays out the characters of a text source in lines at an available width.
    /// </summary>
    internal class MultilineFormattedText : IGFormattedText
    {
        private readonly double _width;
        private readonly double _height;
        private readonly double _widthIncludingTrailingWhitespace;

        internal MultilineFormattedText(TextSource textSource, IGTextRunProperties textRunProperties, IGTextParagraphProperties paragraphProperties, double availableWidth, int length)
        {
            using (var formatter = TextFormatter.Create())
            {
                var position = 0;
                TextLineBreak lineBreak = null;

                // Runs at least once, so an empty text of length 0 still gets one line's height;
                // GetDefaultRowHeight relies on this.
                do
                {
                    using (var line = formatter.FormatLine(textSource, position, availableWidth, paragraphProperties, lineBreak))
                    {
                        _width = Math.Max(_width, line.Width);
                        _widthIncludingTrailingWhitespace = Math.Max(_widthIncludingTrailingWhitespace, line.WidthIncludingTrailingWhitespace);
                        _height += line.Height;
                        position += line.Length;
                        // Handing each line's break state to the next lets a wrapped line continue
                        // where the previous one ended.
                        lineBreak = line.GetTextLineBreak();
                    }
                }
                while (position < length);
            }
        }

        public double Width { get { return _width; } }
        public double Height { get { return _height; } }
        public double WidthIncludingTrailingWhitespace { get { return _widthIncludingTrailingWhitespace; } }
    }
}
