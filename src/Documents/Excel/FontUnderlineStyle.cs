namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// The underline drawn below a font's text.
    /// </summary>
    internal enum FontUnderlineStyle
    {
        Default,
        None,
        Single,
        Double
    }
}
