namespace Infragistics.Controls.Primitives {
    /// <summary>
    /// Scroll information which can be read by accessibility clients
    /// </summary>
    internal class ScrollInfo {
    }
}
