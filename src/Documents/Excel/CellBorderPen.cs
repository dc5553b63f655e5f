namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// The line style of a cell border.
    /// </summary>
    internal enum CellBorderPen
    {
        None,
        Thin
    }
}
