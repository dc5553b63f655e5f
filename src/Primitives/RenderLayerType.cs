namespace Infragistics.Controls.Primitives {
    /// <summary>
    /// A enumeration of available render layer ordinals
    /// </summary>
    internal enum RenderLayerType {
        /// <summary>
        /// The background layer
        /// </summary>
        Background = 0,
        /// <summary>
        /// The borders layer
        /// </summary>
        Borders = 1,
        /// <summary>
        /// The foreground layer
        /// </summary>
        Foreground = 2,
        /// <summary>
        /// The image layer
        /// </summary>
        Image = 3,
        /// <summary>
        /// The background beneath the image layer
        /// </summary>
        ImageBackground = 4
    }
}
