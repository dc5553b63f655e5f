namespace Infragistics.Controls.Primitives {

    /// <summary>
    /// An enumeration of possible bar visibility states.
    /// </summary>
    internal enum ScrollInfoBarVisibility {
        /// <summary>
        /// Visibility is fixed to disabled
        /// </summary>
        Disabled,

        /// <summary>
        /// Visibility is auto detected (content visible or relationship mode where visible == enabled)
        /// </summary>
        Auto,

        /// <summary>
        /// Visibility is always hidden
        /// </summary>
        Hidden,

        /// <summary>
        /// Visibility is always visible.  This does not indicate that the element is enabled.
        /// </summary>
        Visible,
    }
}
