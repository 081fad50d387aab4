/*
 * Reads the extra fields registered for one table in ChampsExtDB, together with each field's .NET
 * type. GetAttributsExt opens its own connection from the current connection string and picks a
 * query for SQL Server or PostgreSQL. It converts each column's reported SQL type through
 * FromSqlType. Fields come back in the order of their Ordre column.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Name and type of one extra field; FromSqlType gives value types in their nullable form.
    /// </summary>
    struct ExtField
    {
        public string Name
        {
            get; private set;
        }
        
        public Type Type
        {
            get; private set;
        }

        public ExtField(string name, Type type)
        {
            Name = name;
            Type = type;
        }
    }

    /// <summary>
    /// Provides access to ExtFields metadata for a given table name.
    /// </summary>
    static class ExtFieldsManager
    {

        /// <summary>
        /// The inner join with INFORMATION_SCHEMA.COLUMNS drops any registered field that has no
        /// matching column in the table, so such a field is never returned.
        /// </summary>
        private static readonly string _template = @"SELECT cdb.FieldName, col.DATA_TYPE
FROM ChampsExtDB cdb
INNER JOIN INFORMATION_SCHEMA.COLUMNS col ON col.TABLE_NAME = cdb.TableName AND col.COLUMN_NAME = cdb.FieldName
WHERE cdb.TableName = @tableName
ORDER BY cdb.Ordre
";
        // PostgreSQL keeps unquoted names in lower case in its catalog.
        private static readonly string _templatePostgreSql = @"SELECT cdb.FieldName, col.data_type::text
FROM ChampsExtDB cdb
INNER JOIN information_schema.columns col ON col.table_name = lower(cdb.TableName) AND col.column_name = lower(cdb.FieldName)
WHERE cdb.TableName = @tableName
ORDER BY cdb.Ordre
";
        public static ExtField[] GetAttributsExt(string tableName)
        {
            List<ExtField> lst = new List<ExtField>();
            using (var conn = AppConfig.CreateConnection(SessionFactoryRepository.CurrentConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    // Both queries return the field name and its type name as text in the same two
                    // positions, so one reading loop serves either engine.
                    cmd.CommandText = AppConfig.UsePostgreSql ? _templatePostgreSql : _template;
                    var p = cmd.CreateParameter();
                    p.ParameterName = "@tableName";
                    // A null table name is sent as an empty string.
                    p.Value = tableName ?? string.Empty;
                    cmd.Parameters.Add(p);
                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            lst.Add(new ExtField(dr.GetString(0), FromSqlType(dr.GetString(1))));
                        }
                    }
                }
            }


            return lst.ToArray();
        }

        private static Type FromSqlType(string sqlType)
        {
            // Type names from both engines are accepted: for example, "nvarchar" and "character
            // varying" both give string, and "uuid" gives Guid?. Any other name throws, which
            // aborts the whole read and disposes the open connection.
            switch (sqlType)
            {
                case "char":
                case "varchar":
                case "nvarchar":
                case "ntext":
                case "character":
                case "character varying":
                case "text":
                    return typeof(string);
                case "date":
                case "datetime":
                case "timestamp without time zone":
                    return typeof(DateTime?);
                case "uniqueidentifier":
                case "uuid":
                    return typeof(Guid?);
                case "int":
                case "integer":
                    return typeof(int?);
                case "long":
                case "bigint":
                    return typeof(long?);
                case "decimal":
                case "numeric":
                case "money":
                    return typeof(decimal?);
                case "real":
                    return typeof(float?);
                case "float":
                case "double precision":
                    return typeof(double?);
                case "bit":
                case "boolean":
                    return typeof(bool?);

            }
            throw new ArgumentException(string.Format("The sql type '{0}' is not managed by the MappingHelper.", sqlType));
        }



    }

}
