/*
 * Turns a lambda such as () => Item.Code into the string "Code", so callers can name a property
 * without a string literal. It throws ArgumentNullException for a null expression and
 * ArgumentException for a non-member body, a field or a static property.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using SOLRELIO.GalreVik.Core.Properties;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Classe statique de support d&apos;extraction du nom d&apos;une propriété
    /// </summary>
    public static class PropertySupport
    {
        /// <summary>
        /// Récupère le nom d'une propriété d'un objet à partir d'une expression
        /// </summary>
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
                throw new ArgumentNullException("propertyExpression");

            // A body that is a method call, such as () => GetValue(), is not a MemberExpression
            // and is rejected here.
            MemberExpression memberExpression = propertyExpression.Body as MemberExpression;
            if (memberExpression == null)
                throw new ArgumentException(Resources.PropertySupport_NotMemberAccessExpression_Exception, "propertyExpression");

            PropertyInfo property = memberExpression.Member as PropertyInfo;
            if (property == null)
                throw new ArgumentException(Resources.PropertySupport_ExpressionNotProperty_Exception, "propertyExpression");

            // Passing true lets a non-public getter be found, so a static property with a private
            // getter is still rejected.
            if (property.GetGetMethod(true).IsStatic)
                throw new ArgumentException(Resources.PropertySupport_StaticExpression_Exception, "propertyExpression");

            return memberExpression.Member.Name;
        }

    }

}
