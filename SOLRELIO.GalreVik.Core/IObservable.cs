/*
 * Extends INotifyPropertyChanged with three ways to raise a change notification.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace SOLRELIO.GalreVik.Core
{
    public interface IObservable : INotifyPropertyChanged
    {
        /// <summary>
        /// Takes a lambda such as () =&gt; Name instead of a property-name string.
        /// </summary>
        void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression);
        void RaisePropertyChanged();
        void RaisePropertyChanged(string propertyName);
    }
}
