/*
 * Applies Fluent NHibernate conventions to every mapped property and many-to-one reference. A
 * property's column handling is chosen from its .NET type. Both kinds are read and written through
 * an underscore-prefixed camel-case field rather than the property.
 */
using SOLRELIO.GalreVik.Core;
using SOLRELIO.GalreVik.Data.Mapping.Conventions;
using SOLRELIO.GalreVik.Data.Mapping.Types;
using SOLRELIO.Special;
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;
using FluentNHibernate.Conventions.Inspections;
using System;
using System.Drawing;
using System.Reflection;

namespace SOLRELIO.GalreVik.Data
{
    public class GalreVikConvention :
        IPropertyConvention, IReferenceConvention
    {
        public void Apply(IPropertyInstance instance)
        {
            Type type = instance.Property.PropertyType;
            if (type == typeof(string))
            {
                // Every string property gets length 50 and goes through SafeStringHandler.
                instance.Length(50);
                instance.CustomType<SafeStringHandler>();
            }
            else if (typeof(Image).IsAssignableFrom(type) || type == typeof(byte[]))
            {
                instance.Length(100000);
                instance.CustomType<JpegImageHandler>();
                instance.LazyLoad();
            }
            else if (type == typeof(EAN13))
            {
                instance.CustomType<EAN13Handler>();
            }
            else if (type == typeof(SpecDedEnum))
            {
                instance.CustomType<SpecDedHandler>();
            }
            else if (type.IsEnum)
            {
                instance.CustomType(type);
            }
            else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>)
            && type.GetGenericArguments()[0].IsEnum)
            {
                instance.CustomType(type.GetGenericArguments()[0]);
            }

            // For a property named Name, NHibernate uses the field _name.
            instance.Access.CamelCaseField(CamelCasePrefix.Underscore);
        }

        public void Apply(IManyToOneInstance instance)
        {
            instance.Access.CamelCaseField(CamelCasePrefix.Underscore);
        }
    }
}
