using Infragistics.Documents.Excel;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// One pane of the spreadsheet, with its own row and column headers.
    /// </summary>
    internal class SpreadsheetScrollRegion
    {
        private readonly IWorkbookFont _headerFont;

        internal SpreadsheetScrollRegion(IWorkbookFont headerFont)
        {
            _headerFont = headerFont;
        }

        internal IWorkbookFont HeaderFont { get { return _headerFont; } }
    }
}
