using System;
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Service d'accès aux données.
    /// </summary>
    public class DataService : IDataService
    {

#region Private members

        /// <summary>
        /// Single instance, created eagerly; the private constructor prevents other instances.
        /// </summary>
        private static readonly IDataService _service = new DataService();

        private DataService()
        {
        }

#endregion

        /// <summary>
        /// Retourne le service d'accès aux données.
        /// </summary>
        /// <returns>L'instance du service IDataService.</returns>
        public static IDataService GetService() => _service;

        /// <summary>
        /// Current connection string.
        /// </summary>
        public string CurrentConnectionString => SessionFactoryRepository.CurrentConnectionString;

        /// <summary>
        /// Gets the registred dossiers.
        /// </summary>
        /// <returns>The registred dossiers.</returns>
        public string[] GetRegistredDossiers()
        {
            // Names returned here are those accepted by GetPosList and OpenSession.
            return AppConfig.GetDossiersNames();
        }

        /// <summary>
        /// Gets the POS list of a dossier.
        /// </summary>
        /// <param name="dossierName">Dossier from which POSes will be extracted.</param>
        /// <returns>List of POS.</returns>
        public Pos[] GetPosList(string dossierName)
        {
            // Uses plain ADO.NET, so the POS list can be read before any NHibernate factory exists
            // for the dossier.
            SqlPassThru sql = new SqlPassThru(dossierName);
            return sql.GetPosList();
        }

        /// <summary>
        /// Open a DataBase session.
        /// </summary>
        /// <param name="name">ConnectionString name</param>
        /// <param name="idUtilisateur">Id du logon de l'utilisateur courant</param>
        /// <returns>Wrapping object</returns>
        public IDataStatefullSession OpenSession(string name, Guid? idUtilisateur)
        {
            // The last argument is passed as false, so opening a session never asks for schema
            // creation here.
            return new DataStatefullSession(name, idUtilisateur, false);
        }

    }
}
