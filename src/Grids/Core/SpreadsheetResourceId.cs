namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// Identifies a drawing resource of the spreadsheet.
    /// </summary>
    internal enum SpreadsheetResourceId
    {
        AutomaticGridline
    }
}
