namespace Infragistics.Windows.Text
{
    /// <summary>
    /// Text laid out in lines.
    /// </summary>
    internal interface IGFormattedText
    {
        double Width { get; }
        double Height { get; }
        double WidthIncludingTrailingWhitespace { get; }
    }
}
