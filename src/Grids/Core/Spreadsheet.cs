using Infragistics.Documents.Excel;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// The model behind the spreadsheet control.
    /// </summary>
    internal class Spreadsheet
    {
        private readonly Workbook _workbook;

        internal Spreadsheet(Workbook workbook)
        {
            _workbook = workbook;
        }

        internal Workbook Workbook { get { return _workbook; } }
    }
}
