namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// Gives the drawing resources of the spreadsheet.
    /// </summary>
    internal interface ISpreadsheetResourceProvider
    {
        object this[SpreadsheetResourceId id] { get; }
    }
}
