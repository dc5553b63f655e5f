using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// A text whose runs each have a font; a run lasts until the next one starts.
    /// </summary>
    internal class FormattedString
    {
        private readonly string _unformattedString;
        private readonly SortedList<int, WorkbookFont> _runs;

        internal FormattedString(string unformattedString)
        {
            _unformattedString = unformattedString;
            _runs = new SortedList<int, WorkbookFont>();
            _runs.Add(0, new WorkbookFont());
        }

        internal string UnformattedString { get { return _unformattedString; } }

        /// <summary>
        /// The runs by the index of their first character.
        /// </summary>
        internal SortedList<int, WorkbookFont> Runs { get { return _runs; } }

        /// <summary>
        /// Returns the font of the run starting at startIndex, starting one there with the values of
        /// the run before it when none does.
        /// </summary>
        internal WorkbookFont GetFont(int startIndex)
        {
            WorkbookFont font;

            if (!_runs.TryGetValue(startIndex, out font))
            {
                var previous = _runs.Count - 1;

                while (_runs.Keys[previous] > startIndex)
                    previous--;

                font = _runs.Values[previous].Clone();
                _runs.Add(startIndex, font);
            }

            return font;
        }
    }
}
