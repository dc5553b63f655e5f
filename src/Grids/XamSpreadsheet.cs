using System.Windows.Controls;
using Infragistics.Controls.Grids.Core;
using Infragistics.Documents.Excel;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// A control that shows a workbook.
    /// </summary>
    public class XamSpreadsheet : Control
    {
        private readonly Spreadsheet _implementation;
        private readonly ISpreadsheetResourceProvider _resourceProvider;
        private readonly WpfSpreadsheetRenderCache _renderCache;

        /// <summary>
        /// Initializes a new instance of the <see cref="XamSpreadsheet"/> class showing a new
        /// workbook.
        /// </summary>
        public XamSpreadsheet()
        {
            _implementation = new Spreadsheet(new Workbook());
            _resourceProvider = new SpreadsheetDefaultResourceProvider();
            _renderCache = new WpfSpreadsheetRenderCache(this);
        }

        internal Spreadsheet Implementation { get { return _implementation; } }
        internal ISpreadsheetResourceProvider ResourceProviderResolved { get { return _resourceProvider; } }
    }
}
