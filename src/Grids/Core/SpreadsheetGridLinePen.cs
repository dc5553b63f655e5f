/*
 * Builds the pen for spreadsheet grid lines on the first request and returns that same frozen pen
 * afterwards. An explicit color gives a custom gridline pen. With no color, the pen is the render
 * cache's thin border pen built from the provider's automatic gridline brush.
 */
using System.Windows.Media;
using Infragistics.Documents.Excel;

namespace Infragistics.Controls.Grids.Core
{
	internal class SpreadsheetGridLinePen
	{
        private readonly Color? _color;
        private Pen _cachedPen;

        internal SpreadsheetGridLinePen(Color? gridLineColor)
        {
            _color = gridLineColor;
        }

        internal Pen ToPen(ISpreadsheetResourceProvider resourceProvider, double dpi, WpfSpreadsheetRenderCache renderCache)
        {
            if (_cachedPen == null)
            {
                // The provider brush is used only when no color was given and a provider exists;
                // with neither, the brush falls back to black.
                var brush = resourceProvider == null || _color.HasValue
                    ? SpreadsheetUtilities.CreateBrush(_color ?? Colors.Black)
                    : (Brush)resourceProvider[SpreadsheetResourceId.AutomaticGridline];

                var pen = _color.HasValue
                    ? SpreadsheetUtilities.CreateCustomGridlinePen(brush)
                    : renderCache.ToPen(CellBorderPen.Thin, brush, dpi);

                // Freezing makes the cached pen immutable before it is shared across later calls.
                pen.Freeze();
                _cachedPen = pen;
            }

			return _cachedPen;
        }

        internal Color? Color { get { return _color; } }
	}
}
