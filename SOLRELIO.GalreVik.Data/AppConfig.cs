using System.Collections.Generic;
using System.Configuration;
using System.Data.OleDb;
using System.Linq;
using Microsoft.Win32;

namespace SOLRELIO.GalreVik.Data
{
	internal static class AppConfig
	{		
		private static readonly string _galreVikRegKeyBase =
			@"Software\Northwind Software\GalreVik\";
		
		/// <summary>
		/// True when the appSettings key "GalreVik.Database" is "PostgreSQL": the dossiers are then
		/// PostgreSQL databases (through Npgsql) instead of SQL Server ones.
		/// </summary>
		public static bool UsePostgreSql =>
			string.Equals(ConfigurationManager.AppSettings["GalreVik.Database"], "PostgreSQL", System.StringComparison.OrdinalIgnoreCase);

		/// <summary>A new, closed connection of the chosen database.</summary>
		public static System.Data.Common.DbConnection CreateConnection(string connectionString)
		{
			if (UsePostgreSql)
				return new Npgsql.NpgsqlConnection(connectionString);
			return new System.Data.SqlClient.SqlConnection(connectionString);
		}

		public static string[] GetDossiersNames()
		{
			// Dossiers come from two sources: config connection strings whose provider name is
			// "GalreVik", plus value names under the user's registry key.
			var configDossiers = from ConnectionStringSettings s
				in ConfigurationManager.ConnectionStrings
				where s.ProviderName == "GalreVik"
				select s.Name;
			
			using (var registryKey = Registry.CurrentUser.OpenSubKey(
				_galreVikRegKeyBase + "Connections"))
			{
				// Without the registry key, only config dossiers are listed; Union also drops names
				// present in both sources.
				if (registryKey != null)
					configDossiers = configDossiers.Union(
						registryKey.GetValueNames());
			}
			return configDossiers.OrderBy(x => x).ToArray();
		}

		public static string GetConnectionString(string name)
		{
			// 1ère priorité : la clé de registre spécifique à
			// l'utilisateur courant de Windows (machine spécifique)
			using (var registryKey = Registry.CurrentUser.OpenSubKey(
				_galreVikRegKeyBase + "Connections"))
			{
				if (registryKey != null)
				{
					var connectionString = registryKey.GetValue(name) as string;
					// An empty registry value falls through to the config file instead of returning.
					if (!string.IsNullOrEmpty(connectionString))
						return RemoveProvider(connectionString);
				}
			}
			
			// 2ème priorité : le fichier de configuration (global)
			foreach (var connectionString in from ConnectionStringSettings s
			    in ConfigurationManager.ConnectionStrings
			    where s.Name.ToLower() == name.ToLower()
			        && s.ProviderName == "GalreVik"
			    select s.ConnectionString)
				return connectionString;
			
			// Reached when neither the registry nor the config file holds a usable entry for this
			// name.
			throw new KeyNotFoundException(string.Format(
				"La clé '{0}' n'a pas été trouvée dans la base de registre ni dans" +
				" la section connectionStrings du fichier .config.", name));
		}
		
		private static string RemoveProvider(
			string fullConnectionString)
		{
			// Registry strings carry OLE DB keys that are stripped before returning.
			var builder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = fullConnectionString };
			builder.Remove("provider");
			builder.Remove("datatypecompatibility");
			return builder.ConnectionString;
		}
	}
}
