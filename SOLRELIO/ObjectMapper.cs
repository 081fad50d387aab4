using System;
using System.Collections.Generic;
using System.Reflection;

namespace SOLRELIO
{
    /// <summary>
    /// Exemple :
    /// 	ObjectMapper&lt;CustomerDTO&gt;.Map(customerEntity, myDTO);
    /// </summary>
    /// <typeparam name="T">Type correspondant à l'instance cible</typeparam>
    public class ObjectMapper<T>
    {
        #region Internal Classes

        /// <summary>
        /// <see cref="MapperFieldInfo"/>
        /// <see cref="MapperPropertyInfo"/>
        /// </summary>
        protected abstract class MapperMemberInfo
        {
            // Core Data - Actual path representation of member
            private readonly MemberInfo _info;

            // base type constructor
            protected MapperMemberInfo(MemberInfo info)
            {
                _info = info;
            }

            #region Property Accessors

            /// <summary>
            /// Declared type of the member, taken from FieldType or PropertyType.
            /// </summary>
            public abstract Type DataType { get; }

            public MemberInfo Info
            {
                get { return _info; }
            }

            // Specific logic differs based on Type of member
            public abstract void SetValue(object target, object value);

            public abstract object GetValue(object target);

            #endregion
        }

        protected class MapperFieldInfo : MapperMemberInfo
        {
            // Core Data - Specific identity of member
            private readonly FieldInfo _info;

            // Constructor
            public MapperFieldInfo(FieldInfo info)
                : base(info)
            {
                _info = info;
            }

            #region Property Overloads

            public override Type DataType
            {
                get { return _info.FieldType; }
            }

            public override void SetValue(object target, object value)
            {
                _info.SetValue(target, value);
            }

            public override object GetValue(object target)
            {
                return _info.GetValue(target);
            }

            #endregion
        }

        protected class MapperPropertyInfo : MapperMemberInfo
        {
            // Core Data - Specific identity of member
            private readonly PropertyInfo _info;

            // Constructor
            public MapperPropertyInfo(PropertyInfo info)
                : base(info)
            {
                _info = info;
            }

            #region Property Overloads

            public override Type DataType
            {
                get { return _info.PropertyType; }
            }

            public override void SetValue(object target, object value)
            {
                _info.SetValue(target, value, null);
            }

            public override object GetValue(object target)
            {
                return _info.GetValue(target, null);
            }

            #endregion
        }

        #endregion

        #region Statics

        /// <summary>
        /// One cache per closed type T, since each generic instantiation has its own static field.
        /// It holds only destination members: public instance fields and writable public instance
        /// properties, keyed by name.
        /// </summary>
        protected static Dictionary<string, MapperMemberInfo> _memberInfos;
        private static readonly object _sync = new object();

        /// <summary>
        /// Initialise les éléments de mapping
        /// </summary>
        private static void FillMemberInfo()
        {
            _memberInfos = new Dictionary<string, MapperMemberInfo>();
            // Fields are added before properties. The indexer lets a later entry with the same
            // name replace an earlier one.
            MemberInfo[] mis = typeof (T).GetFields(BindingFlags.Instance | BindingFlags.Public);
            FillMemberInfoCollection(mis);

            // Load properties for target type
            mis = typeof (T).GetProperties(BindingFlags.Instance | BindingFlags.Public);
            FillMemberInfoCollection(mis);
        }

        private static void FillMemberInfoCollection(MemberInfo[] mis)
        {
            foreach (MemberInfo mi in mis)
            {
                // Only Field and Property can occur here, because the arrays come from GetFields
                // and GetProperties. The other cases do nothing.
                switch (mi.MemberType)
                {
                    case MemberTypes.Method:
                        break;
                    case MemberTypes.Constructor:
                        break;

                    case MemberTypes.Field:
                        _memberInfos[mi.Name] = new MapperFieldInfo((FieldInfo) mi);
                        break;

                    // Read-only properties are skipped, so Map never assigns them.
                    case MemberTypes.Property:
                        var pi = (PropertyInfo) mi;

                        // Exclude properties that are not writable
                        if (pi.CanWrite)
                            _memberInfos[mi.Name] = new MapperPropertyInfo(pi);
                        break;

                    case MemberTypes.Event:
                        break;

                    case MemberTypes.TypeInfo:
                        break;

                    case MemberTypes.Custom:
                        break;

                    case MemberTypes.NestedType:
                        break;

                    case MemberTypes.All:
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Mappe les attributs d'un objet dans un objet donné.
        /// </summary>
        /// <param name="source">L'objet contenant les valeurs a récupérer.</param>
        /// <param name="destination">L'objet destination où stocker les valeurs.</param>
        public static void Map(Object source, T destination)
        {
            // Built lazily on the first Map call for this T and reused afterwards; the lock keeps
            // a second thread from reading the dictionary while the first one fills it.
            lock (_sync)
                if (_memberInfos == null)
                    FillMemberInfo();

            foreach (MapperMemberInfo member in _memberInfos.Values)
            {
                // Since all member info types share a common base type,
                // we can use the base to deal with differences.
                // This logic must be written for each specific info type.
                Object val;
                // Source members are looked up by name on each call, property first and then
                // field, so the source may be any type. Destination members with no match in the
                // source are left untouched. A null source throws on GetType.
                PropertyInfo prop = source.GetType().GetProperty(member.Info.Name,
                    BindingFlags.Instance | BindingFlags.Public);
                if (prop != null)
                {
                    // The source property needs a public getter, otherwise GetValue throws.
                    val = prop.GetValue(source, null);
                    // The value is assigned as is, with no conversion. Reflection throws if its
                    // type doesn't fit the destination member.
                    member.SetValue(destination, val);
                }
                else
                {
                    // Maybe the member is a field instead (only if property not found)
                    FieldInfo fInfo = source.GetType().GetField(member.Info.Name,
                        BindingFlags.Instance | BindingFlags.Public);
                    if (fInfo != null)
                    {
                        val = fInfo.GetValue(source);
                        member.SetValue(destination, val);
                    }
                }
            }
        }
    }
}
