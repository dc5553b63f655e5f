namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// The values of a font; Default, 0 or null where a value is not set.
    /// </summary>
    internal interface IWorkbookFont
    {
        string Name { get; }

        /// <summary>
        /// The font's height in twips.
        /// </summary>
        int Height { get; }

        ExcelDefaultableBoolean Bold { get; }
        ExcelDefaultableBoolean Italic { get; }
        ExcelDefaultableBoolean Strikeout { get; }
        FontSuperscriptSubscriptStyle SuperscriptSubscriptStyle { get; }
        FontUnderlineStyle UnderlineStyle { get; }
        WorkbookColorInfo ColorInfo { get; }
    }
}
