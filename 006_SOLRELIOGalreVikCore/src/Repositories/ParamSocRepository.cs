namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class ParamSocRepository : BitemRepository<ParamSoc>
	{
		internal ParamSocRepository(Context context)
			: base(context)
		{
		}
	}
}
