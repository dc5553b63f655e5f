namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// Whether a font's text is raised, lowered or on the baseline.
    /// </summary>
    internal enum FontSuperscriptSubscriptStyle
    {
        Default,
        None,
        Superscript,
        Subscript
    }
}
