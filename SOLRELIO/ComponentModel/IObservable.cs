using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace SOLRELIO.ComponentModel
{
    /// <summary>
    /// Defines an observable object.
    /// </summary>
    public interface IObservable : INotifyPropertyChanged
    {
        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="propertyExpression">The property expression.</param>
        void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression);

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        void RaisePropertyChanged();

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        void RaisePropertyChanged(string propertyName);
    }
}
