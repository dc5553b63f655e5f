namespace Infragistics
{
    /// <summary>
    /// The horizontal alignment of text within its available width.
    /// </summary>
    internal enum IGTextAlignment
    {
        Left,
        Right,
        Center,
        Justify
    }
}
