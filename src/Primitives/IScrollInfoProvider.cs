namespace Infragistics.Controls.Primitives {
    /// <summary>
    /// An object that provides scroll information which can be read by accessibility clients
    /// </summary>
    internal interface IScrollInfoProvider {
        /// <summary>
        /// Gets the <see cref="ScrollInfo"/> for this object.
        /// </summary>
        ScrollInfo ScrollInfo { get; }
    }
}
