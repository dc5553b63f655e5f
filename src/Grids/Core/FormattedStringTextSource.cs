/*
 * Splits a formatted string into the pieces the WPF text formatter asks for: every text run stays
 * inside one font run and, unless single-line, stops before each '\n'. The constructor builds one
 * run-properties object per font run. Each run's unset values come from the cell format's font,
 * then from the default font, and its brush comes from the factory. GetTextRun finds the run
 * holding the requested index and returns the characters up to the next run start or line break.
 */
using System.Collections.Generic;
using System.Windows.Media.TextFormatting;
using Infragistics.Documents.Excel;
using Infragistics.Windows.Text;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// Hands a formatted string to the formatter, each of its runs in its own font and color.
    /// </summary>
    internal class FormattedStringTextSource : StringTextSource
    {
        private readonly string _text;
        private readonly bool _singleLine;
        /// <summary>
        /// Entry i of these run starts pairs with entry i of _runProperties, since both follow the
        /// order of the string's runs.
        /// </summary>
        private readonly IList<int> _runStarts;
        private readonly IGTextRunProperties[] _runProperties;

        /// <summary>
        /// When singleLine is true, a line break in the text starts no new line.
        /// </summary>
        internal FormattedStringTextSource(FormattedString fs, WorksheetCellFormatData format, bool singleLine, IWorkbookBrushFactory brushFactory)
            : base(fs.UnformattedString, 0, fs.UnformattedString.Length, null)
        {
            _text = fs.UnformattedString;
            _singleLine = singleLine;
            _runStarts = fs.Runs.Keys;
            _runProperties = new IGTextRunProperties[_runStarts.Count];

            for (var i = 0; i < _runProperties.Length; i++)
            {
                var font = new FormattedStringFontResolved(fs.Runs.Values[i], format);
                _runProperties[i] = WpfSpreadsheetRenderCache.CreateTextRunProperties(font, brushFactory.CreateBrush(font.ColorInfo));
            }
        }

        public override TextRun GetTextRun(int textSourceCharacterIndex)
        {
            if (textSourceCharacterIndex >= _text.Length)
                return new TextEndOfParagraph(1);

            // The '\n' is returned as a one-character end-of-line run, so the formatter's next
            // request starts just after it.
            if (!_singleLine && _text[textSourceCharacterIndex] == '\n')
                return new TextEndOfLine(1);

            // Walks back from the last run; FormattedString always holds a run at 0, so the loop
            // stops there at the latest. For runs starting at 0, 5 and 9, index 7 gives run 1 and
            // an end of 9.
            var run = _runStarts.Count - 1;

            while (_runStarts[run] > textSourceCharacterIndex)
                run--;

            var end = run + 1 < _runStarts.Count ? _runStarts[run + 1] : _text.Length;

            if (!_singleLine)
            {
                // The search covers only the rest of this run, so a piece stops just before a line
                // break: for "ab\ncd" in one run, index 0 gives end 2 and the piece "ab".
                var lineBreak = _text.IndexOf('\n', textSourceCharacterIndex, end - textSourceCharacterIndex);

                if (lineBreak >= 0)
                    end = lineBreak;
            }

            return new TextCharacters(_text, textSourceCharacterIndex, end - textSourceCharacterIndex, _runProperties[run]);
        }
    }
}
