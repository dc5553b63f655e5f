namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// A font whose values are set one by one: the font of a cell format or of a run of a
    /// formatted string.
    /// </summary>
    internal class WorkbookFont : IWorkbookFont
    {
        public string Name { get; set; }
        public int Height { get; set; }
        public ExcelDefaultableBoolean Bold { get; set; }
        public ExcelDefaultableBoolean Italic { get; set; }
        public ExcelDefaultableBoolean Strikeout { get; set; }
        public FontSuperscriptSubscriptStyle SuperscriptSubscriptStyle { get; set; }
        public FontUnderlineStyle UnderlineStyle { get; set; }
        public WorkbookColorInfo ColorInfo { get; set; }

        internal WorkbookFont Clone()
        {
            return (WorkbookFont)MemberwiseClone();
        }
    }
}
