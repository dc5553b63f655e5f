namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// A boolean value that may be left unset, so that a default applies.
    /// </summary>
    internal enum ExcelDefaultableBoolean
    {
        Default,
        True,
        False
    }
}
