/*
 * Fluent NHibernate class convention applied to mapped classes. Apply acts only on the class named
 * Article, where it reads the table name, and leaves every other class unchanged.
 */
#region Directives
using SOLRELIO.GalreVik.Data.Mapping.Types;
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Inspections;
using FluentNHibernate.Conventions.Instances;
#endregion

namespace SOLRELIO.GalreVik.Data.Mapping.Conventions
{
    public class ChampsPersoConvention : IClassConvention
    {
        #region IClassConvention Members

        public void Apply(IClassInstance instance)
        {
            if (instance.Name == "Article")
            {
                string table = instance.TableName;

            }
        }

        #endregion
    }
}
