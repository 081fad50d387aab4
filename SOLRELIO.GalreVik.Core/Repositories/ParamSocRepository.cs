namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class ParamSocRepository : BitemRepository<ParamSoc>
	{
		internal ParamSocRepository(Context context)
			: base(context)
		{
		}

		/// <summary>
		/// The parameters of the POS the dossier works for (Dossier.IdePos).
		/// </summary>
		public override ParamSoc Get()
		{
			int idePos = Context.Dossier.IdePos;
			return Get(p => p.Ide == idePos);
		}
	}
}
