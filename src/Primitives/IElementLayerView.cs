namespace Infragistics.Controls.Primitives {
    /// <summary>
    /// Provides a base contract for an element layer view
    /// </summary>
    internal interface IElementLayerView {
    }
}
