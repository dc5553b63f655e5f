namespace Infragistics.Controls.Primitives {

    /// <summary>
    /// An enumeration of different amounts which can be applied to a <see cref="ScrollInfo"/> instance.
    /// </summary>
    internal enum ScrollInfoAmount {
        /// <summary>
        /// A large decrement
        /// </summary>
        LargeDecrement,
        /// <summary>
        /// A small decrement
        /// </summary>
        SmallDecrement,
        /// <summary>
        /// No amount, implying restore amounts to initial values.
        /// </summary>
        NoAmount,
        /// <summary>
        /// A large increment
        /// </summary>
        LargeIncrement,
        /// <summary>
        /// A small increment
        /// </summary>
        SmallIncrement
    }
}
