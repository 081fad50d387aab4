/*
 * Maps an EAN13 value to two string columns of up to 25 characters for NHibernate: the code bar
 * first, then the glyphs. Reading builds the value from the first column alone, while writing
 * stores both. Because the type reports itself as immutable, the copy, merge and cache hooks hand
 * back the same instance.
 */
using System;
using System.Data.Common;
using System.Drawing.Imaging;
using SOLRELIO.Special;
using NHibernate;
using NHibernate.Engine;
using NHibernate.Type;
using NHibernate.UserTypes;

namespace SOLRELIO.GalreVik.Data.Mapping.Conventions
{
    public class EAN13Handler : ICompositeUserType
    {
        /// <summary>
        /// Equal references, including two nulls, match and a single null does not; otherwise the
        /// value's own Equals decides.
        /// </summary>
        public new bool Equals(object x, object y)
        {
            if (x == y)
            {
                return true;
            }

            if ((x == null) || (y == null))
            {
                return false;
            }

            return x.Equals(y);
        }

        public int GetHashCode(object x)
        {
            if (x == null)
            {
                return 0;
            }
            else
            {
                return x.GetHashCode();
            }
        }

        /// <summary>
        /// Only the code bar column is read and parsed. A value that fails to parse yields
        /// EAN13.Empty rather than null.
        /// </summary>
        public object NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner)
        {
            EAN13 ean;
            if (EAN13.TryParse((string) PropertyTypes[0].NullSafeGet(rs, names[0], session, owner), out ean))
            {
                return ean;
            }
            return EAN13.Empty;
        }

        /// <summary>
        /// Null parts are written as empty strings. The code bar goes to index and the glyphs to
        /// index + 1, in the order of PropertyTypes.
        /// </summary>
        public void NullSafeSet(DbCommand cmd, object value, int index, bool[] settables, ISessionImplementor session)
        {
            EAN13 x = (EAN13) value;            
            PropertyTypes[0].NullSafeSet(cmd, x.Codebar ?? string.Empty, index, session);
            PropertyTypes[1].NullSafeSet(cmd, x.Glyphs ?? string.Empty, index + 1, session);
        }

        /// <summary>
        /// Returning the same instance is enough because IsMutable is false and SetPropertyValue
        /// refuses every change.
        /// </summary>
        public object DeepCopy(object value)
        {
            return value;
        }

        public object Replace(object original, object target, ISessionImplementor session, object owner)
        {
            return original;
        }

        public object Assemble(object cached, ISessionImplementor session, object owner)
        {
            return DeepCopy(cached);
        }

        public object Disassemble(object value, ISessionImplementor session)
        {
            return DeepCopy(value);
        }

        #region ICompositeUserType Members

        public string[] PropertyNames => new string[0];

        public IType[] PropertyTypes => new IType[] { TypeFactory.GetStringType(25), TypeFactory.GetStringType(25) };

        /// <summary>
        /// Index 0 is the code bar and 1 the glyphs, as in PropertyTypes; any other index yields
        /// null.
        /// </summary>
        public object GetPropertyValue(object component, int property)
        {
            EAN13 ean = (EAN13) component;
            switch (property)
            {
                case 0:
                    return ean.Codebar;
                case 1:
                    return ean.Glyphs;
                default:
                    return null;
            }            
        }

        public void SetPropertyValue(object component, int property, object value)
        {
            throw new InvalidOperationException("Immutable, SetPropertyValue is not allowed");
        }

        public Type ReturnedClass => typeof (EAN13);
        public bool IsMutable => false;

        #endregion
    }
}
