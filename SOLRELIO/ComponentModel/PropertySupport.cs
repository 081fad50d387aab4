/*
 * Turns a lambda such as () => this.Name into the string "Name", so ObservableObject can raise
 * PropertyChanged without a string literal. The body must access an instance property, and
 * anything else throws ArgumentException.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using SOLRELIO.Properties;

namespace SOLRELIO.ComponentModel
{
    /// <summary>
    /// Extracts property name using lambda expression.
    /// </summary>
    public static class PropertySupport
    {
        /// <summary>
        /// Extracts property name using lambda expression.
        /// </summary>
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null) throw new ArgumentNullException("propertyExpression");

            // A method call or a constant in the body is not a MemberExpression, so () =>
            // GetName() is rejected here.
            var memberExpression = propertyExpression.Body as MemberExpression;
            if (memberExpression == null) throw new ArgumentException(Resources.PropertySupport_NotMemberAccessExpression_Exception, "propertyExpression");

            var property = memberExpression.Member as PropertyInfo;
            if (property == null) throw new ArgumentException(Resources.PropertySupport_ExpressionNotProperty_Exception, "propertyExpression");

            var getMethod = property.GetGetMethod(true);
            // GetGetMethod(true) also returns non-public getters, so a property with a private
            // getter still gets through this check.
            if (getMethod.IsStatic) throw new ArgumentException(Resources.PropertySupport_StaticExpression_Exception, "propertyExpression");

            return memberExpression.Member.Name;
        }
    }
}
