namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// The kinds of tool tip shown for a cell; the values match the public enum of the same name.
    /// </summary>
    internal enum SpreadsheetToolTipType
    {
        Hyperlink,
        Comment,
        DataValidationInputMessage
    }
}
