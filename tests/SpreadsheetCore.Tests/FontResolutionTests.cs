/*
 * Checks how fonts of formatted string runs resolve. A run begun at index 6 inherits the height
 * already set on the run at 0. Setting bold on it leaves the run at 0 unchanged. The resolved font
 * takes each value from the run first, then from the cell format, then from defaults.
 */
using Infragistics.Controls.Grids.Core;
using Infragistics.Documents.Excel;
using Xunit;

namespace SpreadsheetCore.Tests
{
    public class FontResolutionTests
    {
        [Fact]
        public void RunsKeepEarlierValuesAndResolveThroughCellFormatToDefaults()
        {
            var format = new WorksheetCellFormatData();
            format.Font.Name = "Arial";
            format.Font.Italic = ExcelDefaultableBoolean.True;

            var text = new FormattedString("plain bold");
            text.GetFont(0).Height = 300;
            var bold = text.GetFont(6);
            bold.Bold = ExcelDefaultableBoolean.True;

            Assert.Equal(300, bold.Height);
            Assert.Equal(ExcelDefaultableBoolean.Default, text.GetFont(0).Bold);

            // Bold and height come from the run, and name and italic from the cell format.
            var resolved = new FormattedStringFontResolved(bold, format);
            Assert.Equal(ExcelDefaultableBoolean.True, resolved.Bold);
            Assert.Equal(300, resolved.Height);
            Assert.Equal("Arial", resolved.Name);
            Assert.Equal(ExcelDefaultableBoolean.True, resolved.Italic);
            // Neither the run nor the format sets these three, so they fall back to defaults.
            Assert.Equal(ExcelDefaultableBoolean.False, resolved.Strikeout);
            Assert.Equal(FontUnderlineStyle.None, resolved.UnderlineStyle);
            Assert.Same(WorkbookColorInfo.Automatic, resolved.ColorInfo);

            // An empty format gives the default name and a height of 220.
            var cellFont = new ResolvedWorksheetCellFormatDataFont(new WorksheetCellFormatData());
            Assert.Equal("Calibri", cellFont.Name);
            Assert.Equal(220, cellFont.Height);
        }
    }
}
