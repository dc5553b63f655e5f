namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// The document shown by the spreadsheet.
    /// </summary>
    internal class Workbook
    {
    }
}
