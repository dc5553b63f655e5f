namespace Infragistics.Controls.Primitives {

    /// <summary>
    /// An enumeration of available orientations
    /// </summary>
    internal enum ScrollInfoOrientation {
        /// <summary>
        /// Represents the horizontal orientation.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Represents the vertical orientation
        /// </summary>
        Vertical
    }
}
