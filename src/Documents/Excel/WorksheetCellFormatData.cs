namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// The format of a cell.
    /// </summary>
    internal class WorksheetCellFormatData
    {
        private readonly WorkbookFont _font = new WorkbookFont();

        internal WorkbookFont Font { get { return _font; } }
    }
}
