namespace Infragistics.Controls.Primitives {
    using System;

    /// <summary>
    /// Provides Silverlight and WPF specific adapter properties.
    /// </summary>
    internal interface IPlatformScrollBarAdapter {
        /// <summary>
        /// Gets the value for the underlying platform adapter
        /// </summary>
        double GetValue();

        /// <summary>
        /// Sets all six range values in one call, so the adapter never holds a partial mix of old
        /// and new values. With separate setters, setting a new maximum before the new value could
        /// leave the value out of range. Arguments are minimum, maximum, viewport size, current
        /// value, large change and small change, in that order.
        /// </summary>
        void Initialize(double minimum, double maximum, double viewportSize, double value, double largeChange, double smallChange);

        /// <summary>
        /// Sets the Minimum property for the platform adapter.
        /// </summary>
        void SetMinimum(double value);

        /// <summary>
        /// Sets the Maximum property for the platform adapter
        /// </summary>
        void SetMaximum(double value);

        /// <summary>
        /// Sets the ViewportSize property for the platform adapter.
        /// </summary>
        void SetViewportSize(double value);

        /// <summary>
        /// Sets the Value property for the platform adapter.
        /// </summary>
        void SetValue(double value);

        /// <summary>
        /// Sets the LargeChange property for the adapter.
        /// </summary>
        void SetLargeChange(double value);

        /// <summary>
        /// Sets the SmallChange property for the platform adapter.
        /// </summary>
        void SetSmallChange(double value);

        /// <summary>
        /// Sets the IsEnabled property for the platform adapter.
        /// </summary>
        void SetIsEnabled(bool value);

        /// <summary>
        /// Sets the Visibility property to Visible or Collapsed.
        /// </summary>
        /// <param name="value"><c>True</c> to show, otherwise <c>False</c>.</param>
        void SetIsVisible(bool value);

        /// <summary>
        /// Sets the callback to invoke when the scroll bar's value changes.
        /// </summary>
        /// <param name="callback">The callback to use, null to clear.</param>
        void SetOnValueChangeCallback(Action<double> callback);
    }
}
