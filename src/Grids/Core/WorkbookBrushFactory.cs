using System.Collections.Generic;
using System.Windows.Media;
using Infragistics.Documents.Excel;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// Gives one frozen brush per color and keeps it.
    /// </summary>
    internal class WorkbookBrushFactory : IWorkbookBrushFactory
    {
        internal static readonly WorkbookBrushFactory CachedSolidColorBrush = new WorkbookBrushFactory(null);

        /// <summary>
        /// Draws all text in the color of a visited hyperlink.
        /// </summary>
        internal static readonly WorkbookBrushFactory CachedSolidColorBrushForFollowedHyperlinks = new WorkbookBrushFactory(System.Drawing.Color.Purple);

        private readonly System.Drawing.Color? _color;
        private readonly Dictionary<System.Drawing.Color, Brush> _brushes;

        private WorkbookBrushFactory(System.Drawing.Color? color)
        {
            _color = color;
            _brushes = new Dictionary<System.Drawing.Color, Brush>();
        }

        /// <summary>
        /// Returns the brush of the color, black when it is automatic.
        /// </summary>
        public Brush CreateBrush(WorkbookColorInfo colorInfo)
        {
            var color = _color ?? colorInfo.Color ?? System.Drawing.Color.Black;
            Brush brush;

            if (!_brushes.TryGetValue(color, out brush))
                _brushes[color] = brush = SpreadsheetUtilities.CreateBrush(Color.FromArgb(color.A, color.R, color.G, color.B));

            return brush;
        }
    }
}
