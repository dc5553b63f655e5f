/*
 * Base for providers that measure cell text and row heights in the fonts of a workbook's cell
 * formats. Subclasses supply every measure; Dispose does nothing here and may be overridden.
 */
using System;
using System.Windows;
using Infragistics.Documents.Excel;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// Measures cell text and row heights in the fonts of a workbook's cell formats.
    /// </summary>
    internal abstract class TextMetricsProviderBase : IDisposable
    {
        private readonly Workbook _workbook;

        protected TextMetricsProviderBase(Workbook workbook)
        {
            _workbook = workbook;
        }

        protected Workbook Workbook { get { return _workbook; } }

        public abstract double GetDefaultRowHeight(WorksheetCellFormatData format);
        /// <summary>
        /// Optional argument defaults come from the type a call is made through, so calls via this
        /// base use these defaults whatever an override declares.
        /// </summary>
        public abstract Size MeasureText(WorksheetCellFormatData format, string text, Size? proposedSize = null, bool scaleForDpi = true, bool forceSingleLine = false);
        public abstract double GetUnderlineHeight(WorksheetCellFormatData format);
        public abstract bool IsDisplayProvider { get; }

        public virtual void Dispose()
        {
        }
    }
}
