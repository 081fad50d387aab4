/*
 * Keeps one NHibernate session factory per connection string name, building it on the first
 * request and reusing it afterwards. BuildSessionFactory resolves the connection string and picks
 * the PostgreSQL or SQL Server configuration. It then loads the fluent mappings and convention and
 * registers the load, insert and update listeners. After CloseAll, the next request for a name
 * builds a new factory.
 */
using System.Collections.Generic;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// SessionFactory Repository.
    /// </summary>
    internal static class SessionFactoryRepository
    {
        
#region Internal members

        /// <summary>
        /// Connexion string de la dernière factory créée.
        /// </summary>
        public static string CurrentConnectionString = null;

        /// <summary>
        /// Get SessionFactory object.
        /// </summary>
        /// <param name="name">connection string name</param>
        /// <param name="create">force schema creation</param>
        /// <returns>SessionFactory</returns>
        public static ISessionFactory GetFactory(string name, bool create)
        {
            // The create flag matters only when no factory is cached under name. A cached factory
            // is returned as is, without touching the schema.
            return GetFactoryInternal(name, create);
        }

        /// <summary>
        /// Ferme les factories.
        /// </summary>
        public static void CloseAll()
        {
            // Disposes every cached factory and empties the cache, so a later GetFactory call
            // builds a new one.
            lock (_sessionFactories)
            {
                foreach (ISessionFactory sessionFactory in _sessionFactories.Values)
                {
                    sessionFactory.Dispose();
                }
                _sessionFactories.Clear();
            }
        }

#endregion

#region Private members

        private static ISessionFactory GetFactoryInternal(string name, bool create)
        {
            // The cache check and insertion are locked, so concurrent first calls for one name
            // build one factory.
            lock (_sessionFactories)
            {
                if (!_sessionFactories.TryGetValue(name, out ISessionFactory sessionFactory))
                {
                    sessionFactory = BuildSessionFactory(name, create);
                    _sessionFactories[name] = sessionFactory;
                }

                return sessionFactory;
            }
        }

        private static ISessionFactory BuildSessionFactory(string name, bool create)
        {
            // The field is set before the emptiness check, so a failed lookup also overwrites it.
            // It follows the last factory built, which need not be the one a given session uses.
            CurrentConnectionString = AppConfig.GetConnectionString(name);
            if (string.IsNullOrEmpty(CurrentConnectionString))
            {
                throw new KeyNotFoundException(
                    string.Format("La connectionstring '{0}' n'a pas été trouvée.", name));
            }            

           FluentConfiguration cfg = Fluently.Configure()
                .Database(AppConfig.UsePostgreSql
                    ? (IPersistenceConfigurer)PostgreSQLConfiguration.PostgreSQL82.ConnectionString(CurrentConnectionString)
                    : MsSqlConfiguration.MsSql2012.ConnectionString(CurrentConnectionString))
                    .Mappings(m => m.FluentMappings
                        .AddFromAssemblyOf<UtilisateurMap>()
                        .Conventions.Add<GalreVikConvention>())
                            .ExposeConfiguration(SetListeners);

            if (create)
            {
                // SchemaExport.Create(false, true) runs the generated schema script against the
                // database without printing it, while the factory is being built.
                cfg = cfg.ExposeConfiguration(BuildSchema);                
            }

            return cfg.BuildSessionFactory();
        }
        
        private static void SetListeners(Configuration config)
        {
            // Each event kind gets its own DataEventListeners instance, replacing any listeners
            // already configured for it.
            config.EventListeners.PostLoadEventListeners = new[] { new DataEventListeners() };
            config.EventListeners.PostInsertEventListeners = new[] { new DataEventListeners() };
            config.EventListeners.PostUpdateEventListeners = new[] { new DataEventListeners() };
        }
        
        private static void BuildSchema(Configuration config)
        {
             new SchemaExport(config).Create(false, true);
        }

        /// <summary>
        /// Keyed by connection string name; it is also the lock object for every lookup, insert and
        /// clear.
        /// </summary>
        private static readonly Dictionary<string, ISessionFactory> _sessionFactories
            = new Dictionary<string, ISessionFactory>();

#endregion
    }
}
