namespace Infragistics.Controls
{
    /// <summary>
    /// A public object that wraps an inner model object.
    /// </summary>
    internal interface IWidgetExternalObject
    {
        object InternalObject { get; }
    }
}
