using System;
using System.Windows;
using Infragistics.Documents.Excel;
using Infragistics.Windows.Text;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// Measures text with WPF's text formatter in the resolved font of a cell format.
    /// </summary>
    internal class WpfTextMetricsProvider : TextMetricsProviderBase
    {
        private const double LogicalDpi = 96;

        private readonly bool _isDisplayProvider;

        internal WpfTextMetricsProvider(Workbook workbook, bool isDisplayProvider)
            : base(workbook)
        {
            _isDisplayProvider = isDisplayProvider;
        }

        public override bool IsDisplayProvider { get { return _isDisplayProvider; } }

        /// <summary>
        /// Returns the height of one line of the format's font.
        /// </summary>
        public override double GetDefaultRowHeight(WorksheetCellFormatData format)
        {
            return MeasureText(format, string.Empty).Height;
        }

        /// <summary>
        /// Measures the text in one line, or wrapped at the proposed width when one is given and
        /// forceSingleLine is false.
        /// </summary>
        public override Size MeasureText(WorksheetCellFormatData format, string text, Size? proposedSize = null, bool scaleForDpi = true, bool forceSingleLine = false)
        {
            var textRunProperties = CreateTextRunProperties(format);
            var wrap = !forceSingleLine && proposedSize.HasValue && !double.IsInfinity(proposedSize.Value.Width);
            var paragraphProperties = new IGTextParagraphProperties(FlowDirection.LeftToRight, textRunProperties, wrap ? TextWrapping.Wrap : TextWrapping.NoWrap, IGTextAlignment.Left);
            var textSource = new StringTextSource(text, 0, text.Length, textRunProperties);
            var formattedText = new MultilineFormattedText(textSource, textRunProperties, paragraphProperties, wrap ? proposedSize.Value.Width : 0, textSource.Length);

            return new Size(formattedText.WidthIncludingTrailingWhitespace, formattedText.Height);
        }

        public override double GetUnderlineHeight(WorksheetCellFormatData format)
        {
            return GetUnderlineHeight(CreateTextRunProperties(format), LogicalDpi);
        }

        /// <summary>
        /// Returns how far below the baseline the underline reaches, at least one device pixel at
        /// dpiY.
        /// </summary>
        internal static double GetUnderlineHeight(IGTextRunProperties textRunProperties, double dpiY)
        {
            var typeface = textRunProperties.Typeface;
            var height = (typeface.UnderlineThickness / 2 - typeface.UnderlinePosition) * textRunProperties.FontRenderingEmSize;

            return Math.Max(height, LogicalDpi / dpiY);
        }

        private IGTextRunProperties CreateTextRunProperties(WorksheetCellFormatData format)
        {
            var font = new ResolvedWorksheetCellFormatDataFont(format);
            return WpfSpreadsheetRenderCache.CreateTextRunProperties(font, SpreadsheetUtilities.CreateBrush(Workbook, font.ColorInfo));
        }
    }
}
