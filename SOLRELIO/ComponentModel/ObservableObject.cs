using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace SOLRELIO.ComponentModel
{
    /// <summary>
    /// Defines an observable class which raise the PropertyChanged event.
    /// </summary>
    [Serializable()]
    public abstract class ObservableObject : IObservable
    {
        /// <summary>
        /// Represents the method that will handle the System.ComponentModel.INotifyPropertyChanged.PropertyChanged event raised when a property is changed on a component.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A System.ComponentModel.PropertyChangedEventArgs that contains the event data.</param>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservableObject" /> class.
        /// </summary>
        protected ObservableObject()
            : base()
        {

        }
        
        /// <summary>
        /// Defines a method to set a property value and raises PropertyChanged event.
        /// </summary>
        /// <typeparam name="T">the type of the value being set</typeparam>
        /// <param name="field">the field containing the value.</param>
        /// <param name="value">the value to set</param>
        /// <param name="propertyExpression">Property name in a lambda expression that will be raised in event.</param>
        /// <returns>true if the value was set, false if there was no change</returns>
        protected bool SetProperty<T>(ref T field, T value, Expression<Func<T>> propertyExpression)
        {
            // object.Equals handles null on either side, so assigning null over null is no change
            // and raises nothing.
            if (!object.Equals(value, field))
            {
                field = value;
                // The field is assigned before the event, so handlers already read the new value.
                this.RaisePropertyChanged(propertyExpression);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Defines a method to set a property value and raises PropertyChanged event.
        /// </summary>
        /// <typeparam name="T">the type of the value being set</typeparam>
        /// <param name="field">the field containing the value.</param>
        /// <param name="value">the value to set</param>
        /// <param name="propertyName">Optional property name in event. Default take the calling property name.</param>
        /// <returns>true if the value was set, false if there was no change</returns>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName]string propertyName = "")
        {
            // CallerMemberName supplies the calling property's name at compile time, so a setter
            // can omit it. An explicit name overrides it.
            return this.SetPropertyInternal<T>(ref field, value, propertyName);
        }

        /// <summary>
        /// Sets a property value, raises PropertyChanged, then runs <paramref name="onChanged"/>;
        /// nothing happens when the value is unchanged.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, Action onChanged, string propertyName)
        {
            if (!this.SetPropertyInternal<T>(ref field, value, propertyName))
                return false;
            if (onChanged != null)
                onChanged();
            return true;
        }

        /// <summary>
        /// Assigns the value and raises PropertyChanged without comparing with the current value.
        /// </summary>
        protected void SetPropertyNoTest<T>(ref T field, T value, string propertyName)
        {
            field = value;
            this.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Internals the SetProperty.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="value">The value.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected bool SetPropertyInternal<T>(ref T field, T value, string propertyName)
        {
            // Returns false and raises no event when the value equals the current one, so repeated
            // assignments stay silent.
            if (!object.Equals(value, field))
            {
                field = value;
                this.RaisePropertyChanged(propertyName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Raises the PropertyChanged events using the found property name.
        /// </summary>
        protected void RaisePropertyChanged()
        {
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed", which binding engines treat as a full refresh.
            RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// Raises the PropertyChanged events using the given property name.
        /// </summary>
        /// <param name="propertyExpression">Lambda expression in which you pass the property.
        /// Used to know the name of the property.</param>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // Throws ArgumentException unless the lambda is a plain instance property access such
            // as () => Name.
            string propertyName = PropertySupport.ExtractPropertyName(propertyExpression);
            this.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Occurs when [PropertyChanged].
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        protected virtual void RaisePropertyChanged([CallerMemberName]string propertyName = "")
        {
            // Every raise path ends here, including the IObservable ones, so an override in a
            // derived class sees all notifications.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region IObservable Members

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="propertyExpression">The property expression.</param>
        void IObservable.RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // The explicit interface members forward to the protected ones, so outside code can
            // raise events only through IObservable.
            this.RaisePropertyChanged(propertyExpression);
        }

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        void IObservable.RaisePropertyChanged()
        {
            this.RaisePropertyChanged();
        }

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        void IObservable.RaisePropertyChanged(string propertyName)
        {
            this.RaisePropertyChanged(propertyName);
        }

        #endregion
    }
}
