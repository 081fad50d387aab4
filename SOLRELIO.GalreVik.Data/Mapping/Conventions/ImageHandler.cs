/*
 * NHibernate user type that stores an Image in a binary blob. On write, the image is encoded in
 * the subclass's Format into a byte array; on read, the bytes are decoded with Image.FromStream.
 * Null maps to DBNull in both directions. The copy and cache members return the same instance,
 * since the type declares itself immutable.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.UserTypes;

namespace SOLRELIO.GalreVik.Data.Mapping.Conventions
{
    /// <summary>
    /// Stores an <see cref="Image"/> as the bytes of its encoding in <see cref="Format"/>.
    /// </summary>
    public abstract class ImageHandler : IUserType
    {
        /// <summary>
        /// Subclasses pick the encoding; reading accepts any format Image.FromStream recognises.
        /// </summary>
        protected abstract ImageFormat Format { get; }

        public SqlType[] SqlTypes => new SqlType[] { new BinaryBlobSqlType() };

        public Type ReturnedType => typeof(Image);

        public bool IsMutable => false;

        /// <summary>
        /// The new modifier hides the static object.Equals(object, object) so that this member
        /// implements IUserType's two-argument Equals.
        /// </summary>
        public new bool Equals(object x, object y) => ReferenceEquals(x, y) || (x != null && x.Equals(y));

        public int GetHashCode(object x) => x == null ? 0 : x.GetHashCode();

        public object NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner)
        {
            int index = rs.GetOrdinal(names[0]);
            if (rs.IsDBNull(index))
                return null;
            var bytes = (byte[])rs.GetValue(index);
            // The MemoryStream is not disposed, since GDI+ requires an Image's source stream to
            // stay open for the image's lifetime.
            return Image.FromStream(new MemoryStream(bytes));
        }

        public void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            var parameter = cmd.Parameters[index];
            if (value == null)
            {
                parameter.Value = DBNull.Value;
                return;
            }
            using (var stream = new MemoryStream())
            {
                ((Image)value).Save(stream, Format);
                parameter.Value = stream.ToArray();
            }
        }

        /// <summary>
        /// Copies share the same Image, so changes made to it in place are not detected as dirty.
        /// </summary>
        public object DeepCopy(object value) => value;

        public object Replace(object original, object target, object owner) => original;

        public object Assemble(object cached, object owner) => cached;

        public object Disassemble(object value) => value;
    }
}
