using Infragistics.Documents.Excel;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// The font of a run of a formatted string with every unset value taken from the cell's
    /// resolved font.
    /// </summary>
    internal class FormattedStringFontResolved : ResolvedWorksheetCellFormatDataFont
    {
        internal FormattedStringFontResolved(IWorkbookFont runFont, WorksheetCellFormatData format)
            : base(runFont, new ResolvedWorksheetCellFormatDataFont(format))
        {
        }
    }
}
