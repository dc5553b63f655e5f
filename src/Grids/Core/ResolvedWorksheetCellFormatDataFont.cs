/*
 * Presents a font in which each value comes from a primary font unless it equals its type's
 * default (Default, 0 or null), in which case the fallback's value is used. The public constructor
 * lays a cell format's font over a fixed default font. The protected one lets a subclass choose
 * another fallback, such as a resolved cell font under a run font. Every read resolves afresh, so
 * later changes to the wrapped fonts show through.
 */
using System.Collections.Generic;
using Infragistics.Documents.Excel;

namespace Infragistics.Controls.Grids.Core
{
    /// <summary>
    /// The font of a cell format with every unset value taken from the default font.
    /// </summary>
    internal class ResolvedWorksheetCellFormatDataFont : IWorkbookFont
    {
        /// <summary>
        /// Every value here is set, so a font resolved against it has no unset value left; 220
        /// twips is 11 points.
        /// </summary>
        private static readonly WorkbookFont DefaultFont = new WorkbookFont
        {
            Name = "Calibri",
            Height = 220,
            Bold = ExcelDefaultableBoolean.False,
            Italic = ExcelDefaultableBoolean.False,
            Strikeout = ExcelDefaultableBoolean.False,
            SuperscriptSubscriptStyle = FontSuperscriptSubscriptStyle.None,
            UnderlineStyle = FontUnderlineStyle.None,
            ColorInfo = WorkbookColorInfo.Automatic
        };

        private readonly IWorkbookFont _font;
        private readonly IWorkbookFont _fallback;

        internal ResolvedWorksheetCellFormatDataFont(WorksheetCellFormatData format)
            : this(format.Font, DefaultFont)
        {
        }

        protected ResolvedWorksheetCellFormatDataFont(IWorkbookFont font, IWorkbookFont fallback)
        {
            _font = font;
            _fallback = fallback;
        }

        public string Name { get { return Resolve(_font.Name, _fallback.Name); } }
        public int Height { get { return Resolve(_font.Height, _fallback.Height); } }
        public ExcelDefaultableBoolean Bold { get { return Resolve(_font.Bold, _fallback.Bold); } }
        public ExcelDefaultableBoolean Italic { get { return Resolve(_font.Italic, _fallback.Italic); } }
        public ExcelDefaultableBoolean Strikeout { get { return Resolve(_font.Strikeout, _fallback.Strikeout); } }
        public FontSuperscriptSubscriptStyle SuperscriptSubscriptStyle { get { return Resolve(_font.SuperscriptSubscriptStyle, _fallback.SuperscriptSubscriptStyle); } }
        public FontUnderlineStyle UnderlineStyle { get { return Resolve(_font.UnderlineStyle, _fallback.UnderlineStyle); } }
        public WorkbookColorInfo ColorInfo { get { return Resolve(_font.ColorInfo, _fallback.ColorInfo); } }

        private static T Resolve<T>(T value, T fallback)
        {
            // Works because each enum lists Default first, making it equal to default(T). Bold of
            // Default gives the fallback's False, and Height 0 gives 220. A color of
            // WorkbookColorInfo.Automatic is not null and is kept.
            return EqualityComparer<T>.Default.Equals(value, default(T)) ? fallback : value;
        }
    }
}
