namespace Infragistics.Controls.Primitives {
    /// <summary>
    /// An enumeration of touch actions that get performed depending on the movement applied.
    /// </summary>
    internal enum ScrollInfoTouchAction {
        /// <summary>
        /// Drag interaction
        /// </summary>
        Drag,

        /// <summary>
        /// Click, where finger is applied and removed, but does not move.
        /// </summary>
        Click
    }
}
