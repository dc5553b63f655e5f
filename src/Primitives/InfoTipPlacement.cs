namespace Infragistics.Controls.Primitives {
    /// <summary>
    /// Specifies how a tool tip originating from a mouse gesture is positioned in relation to the mouse
    /// cursor's position and any exclusion area avoided as a result of its placement.
    /// </summary>
    internal enum InfoTipPlacement {
        /// <summary>
        /// Places the tool tip above the exclusion area and to the left of the mouse cursor.
        /// </summary>
        AboveExclusionAndLeftOfMouse,

        /// <summary>
        /// Places the tool tip to the left of the exclusion area and above the mouse cursor.
        /// </summary>
        LeftOfExclusionAndAboveMouse,

        /// <summary>
        /// Places the tool tip using a relative point.
        /// </summary>
        UseRelativePoint,
    }
}
