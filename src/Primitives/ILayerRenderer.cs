namespace Infragistics.Controls.Primitives {
    /// <summary>
    /// Renders one layer of a view
    /// </summary>
    internal interface ILayerRenderer {
    }
}
