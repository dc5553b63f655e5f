using Core = Infragistics.Controls.Grids.Core;
using System;
using System.ComponentModel;

namespace Infragistics.Controls.Grids.Primitives
{
    /// <summary>
    /// Represents the tool tip information to be used for tool tips in cells.
    /// </summary>
    public class SpreadsheetToolTipContext : IWidgetExternalObject
    {
        #region Constructors

        internal readonly Core.SpreadsheetToolTipContext _implementation;
        private string _innerPropertyBeingSet;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetToolTipContext"/> class.
        /// </summary>
        public SpreadsheetToolTipContext() : this(new Core.SpreadsheetToolTipContext())
        {
        }

		#endregion //Constructors
		#region Internal Constructors

		internal SpreadsheetToolTipContext(Core.SpreadsheetToolTipContext impl)
        {
            this._implementation = impl;

            // Links the inner model back to this wrapper so the model can hand out this object and
            // no second wrapper is created for it.
            impl.ExternalObject = this;

            // The handler is attached only if the inner model raises change notices. It is never
            // detached, so the model's event keeps this wrapper alive for as long as the model
            // lives.
            INotifyPropertyChanged listener = this._implementation as INotifyPropertyChanged;

            if (listener != null)
            {
                listener.PropertyChanged += new PropertyChangedEventHandler(this.OnImplementation_PropertyChangedImpl);
            }
        }

		#endregion //Internal Constructors

		#region Public Properties


        internal Core.SpreadsheetToolTipContext Implementation { get { return this._implementation; } }
        object IWidgetExternalObject.InternalObject { get { return this.Implementation; } }
        /// <summary>
        ///  Returns the object that will be displayed as the tooltip. Could return a string, ToolTipData, or UIElement 
        /// </summary>
        public object ToolTip
        {
            get
            {
                return this.Implementation.ToolTip;
            }
        }

        /// <summary>
        ///  Returns the type of tooltip that is wanted. The type of the tooltip affects the default behavior of displaying and positioning the tool tip since there currently isn't a notification when the tooltip has been displayed. 
        /// </summary>
        public SpreadsheetToolTipType ToolTipType
        {
            get
            {
                // Converted by a plain cast, so the public enum and the inner one have to keep the
                // same underlying values.
                return (SpreadsheetToolTipType)this.Implementation.ToolTipType;
            }
        }


        #endregion //Public Properties

        #region Internal Methods

        private void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
        {
			// Drops the change notice for the property this wrapper is setting itself through
			// SetInnerProperty, so a value pushed into the inner model does not echo back as an
			// outside change. While no property is being set, a null PropertyName from the inner
			// model still matches the null field and is dropped as well.
			if (e.PropertyName == this._innerPropertyBeingSet)
			{
				return;
			}

            this.OnImplementation_PropertyChanged(e.PropertyName);
        }

		/// <summary>
		/// Hook for derived wrappers. The base class does nothing with forwarded notices.
		/// </summary>
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
        {
        }

		#endregion //Internal Methods 	

		#region Internal Protected Methods

		internal static void SetInnerProperty<T>(T d, object newValue, Action<T, object> setter, string propertyName)
			where T : SpreadsheetToolTipContext
		{
			// Saves the outer value and restores it in the finally block, so nested calls for
			// different properties work and an exception in the setter never leaves a property
			// suppressed.
			string current = d._innerPropertyBeingSet;
			d._innerPropertyBeingSet = propertyName;
			try
			{
				setter.Invoke(d, newValue);
			}
			finally
			{
				d._innerPropertyBeingSet = current;
			}
		}

		#endregion //Internal Protected Methods
	}
}
