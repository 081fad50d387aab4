using System.Collections.Generic;
using SOLRELIO.GalreVik.Core;
using System.Data.Common;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Exécute des requêtes en bypassant le mécanisme d'accès aux données (NHibernate).
    /// </summary>
    public class SqlPassThru
    {
        private readonly string _connectionString;

        /// <summary>
        /// Crée un nouvel objet SqlPassThru avec les paramètres de connexion du dossier spécifié.
        /// </summary>
        /// <param name="dossierName">Le nom du dossier auquel on veut se connecter.</param>
        public SqlPassThru(string dossierName)
        {
            _connectionString = AppConfig.GetConnectionString(dossierName);
        }

        /// <summary>
        /// Retourne la liste des POS.
        /// </summary>
        /// <returns>La liste des POS.</returns>
        public Pos[] GetPosList()
        {
            List<Pos> ret = new List<Pos>();

            // A fresh connection is opened and closed per call; the reader is consumed fully
            // before disposal.
            using (DbConnection cn = AppConfig.CreateConnection(_connectionString))
            {
                using (DbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = @"SELECT Ide, NomAbrege, Denomination FROM ParametresSociete ORDER BY Ide";
                    cn.Open();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Direct casts throw on a NULL column, so NomAbrege and Denomination
                            // must be non-null for every row.
                            ret.Add(new Pos { Ide = (int)reader["Ide"], NomAbrege = (string)reader["NomAbrege"], Denomination = (string)reader["Denomination"] });
                        }
                    }
                }
            }

            // Ordered by Ide; an empty table yields an empty array.
            return ret.ToArray();
        }

    }
}
