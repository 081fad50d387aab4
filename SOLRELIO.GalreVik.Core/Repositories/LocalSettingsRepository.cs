namespace SOLRELIO.GalreVik.Core.Repositories
{
	/// <summary>
	/// The dossier's local settings, kept in the registry rather than in the database.
	/// </summary>
	public class LocalSettingsRepository : Repository<LocalSettings>
	{
		internal LocalSettingsRepository(Context context)
			: base(context)
		{
		}

		public LocalSettings Get()
		{
			return new LocalSettings(Context.Dossier.Name);
		}

		public void Save(LocalSettings settings)
		{
			settings.Save();
		}
	}
}
