namespace Infragistics.Controls.Grids.Primitives
{
    /// <summary>
    /// The kinds of tool tip shown for a cell.
    /// </summary>
    public enum SpreadsheetToolTipType
    {
        /// <summary>
        /// The screen tip of a hyperlink in the cell.
        /// </summary>
        Hyperlink,

        /// <summary>
        /// The comment attached to the cell.
        /// </summary>
        Comment,

        /// <summary>
        /// The input message of the cell's data validation rule.
        /// </summary>
        DataValidationInputMessage
    }
}
