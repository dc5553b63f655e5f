/*
 * Exposes a slice of a string, from a start index for a given length, as paragraph text for WPF's
 * TextFormatter. The formatter passes indices relative to the slice. GetTextRun returns the rest
 * of the slice from that index as characters with one set of run properties. Any index at or past
 * Length gives the paragraph end instead.
 */
using System;
using System.Globalization;
using System.Windows.Media.TextFormatting;

namespace Infragistics.Windows.Text
{
    /// <summary>
    /// Hands a text to the formatter as one run, then the end of the paragraph.
    /// </summary>
    internal class StringTextSource : TextSource
    {
        /// <summary>
        /// The string is not copied; every run and preceding-text range reads straight from it.
        /// </summary>
        private readonly string _text;
        private readonly int _start;
        private readonly int _length;
        private readonly TextRunProperties _textRunProperties;

        internal StringTextSource(string text, int start, int length, TextRunProperties textRunProperties)
        {
            _text = text;
            _start = start;
            _length = length;
            _textRunProperties = textRunProperties;
        }

        internal int Length { get { return _length; } }

        public override TextRun GetTextRun(int textSourceCharacterIndex)
        {
            // Example: start 4, length 6, index 2 gives characters 6 to 9; index 6 or more ends
            // the paragraph.
            if (textSourceCharacterIndex >= _length)
                return new TextEndOfParagraph(1);

            return new TextCharacters(_text, _start + textSourceCharacterIndex, _length - textSourceCharacterIndex, _textRunProperties);
        }

        public override TextSpan<CultureSpecificCharacterBufferRange> GetPrecedingText(int textSourceCharacterIndexLimit)
        {
            // A limit past the slice is clamped to Length, so the range never reaches beyond it;
            // the text is tagged with the current culture.
            var length = Math.Min(textSourceCharacterIndexLimit, _length);
            var range = new CharacterBufferRange(_text, _start, length);
            return new TextSpan<CultureSpecificCharacterBufferRange>(length, new CultureSpecificCharacterBufferRange(CultureInfo.CurrentCulture, range));
        }

        public override int GetTextEffectCharacterIndexFromTextSourceCharacterIndex(int textSourceCharacterIndex)
        {
            // Effect positions and source positions are the same indices.
            return textSourceCharacterIndex;
        }
    }
}
