using System;
using System.Data.Common;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.UserTypes;

namespace SOLRELIO.GalreVik.Data.Mapping.Types
{
    /// <summary>
    /// String type of every string property: reads whatever the column holds (a Guid key column of
    /// a dynamic component included) as its text, and writes text.
    /// </summary>
    public class SafeStringHandler : IUserType
    {
        public SqlType[] SqlTypes => new SqlType[] { new StringSqlType() };

        public Type ReturnedType => typeof(string);

        public bool IsMutable => false;

        public new bool Equals(object x, object y) => string.Equals(x as string, y as string);

        public int GetHashCode(object x) => x == null ? 0 : x.GetHashCode();

        public object NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner)
        {
            int index = rs.GetOrdinal(names[0]);
            return rs.IsDBNull(index) ? null : Convert.ToString(rs.GetValue(index));
        }

        public void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            cmd.Parameters[index].Value = value ?? (object)DBNull.Value;
        }

        public object DeepCopy(object value) => value;

        public object Replace(object original, object target, object owner) => original;

        public object Assemble(object cached, object owner) => cached;

        public object Disassemble(object value) => value;
    }
}
