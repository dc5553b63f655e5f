namespace Infragistics.Controls.Primitives {
    /// <summary>
    /// Provides a base contract for a renderer element layer view
    /// </summary>
    /// <typeparam name="TViewModel">The type of the view model this layer is associated with</typeparam>
    /// <typeparam name="TGraphics">The type of the underlying graphics platform</typeparam>
    internal interface IRendererElementLayerView<TViewModel, TGraphics> : IElementLayerView
        where TViewModel : class
        where TGraphics : class {
        /// <summary>
        /// Creates a new <see cref="ILayerRenderer" /> for rendering the view.
        /// </summary>
        /// <returns>A <see cref="ILayerRenderer" /> that can be used to render the layer.</returns>
        ILayerRenderer CreateRenderer();

        /// <summary>
        /// Releases the specified <see cref="ILayerRenderer" />
        /// </summary>
        /// <param name="renderer">The <see cref="ILayerRenderer" /> to release.</param>
        void ReleaseRenderer(ILayerRenderer renderer);
    }
}
