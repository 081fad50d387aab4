/*
 * Maps GroupeUtilisateur onto GroupesUtilisateurs. Each language's label is unique, so two groups
 * cannot share a label in the same language, and MapPostFields runs last.
 */
namespace SOLRELIO.GalreVik.Data
{
	using SOLRELIO.GalreVik.Core;
	using FluentNHibernate.Mapping;

	public class GroupeUtilisateurMap : SoftDeletableBaseMap<GroupeUtilisateur>
	{
		public GroupeUtilisateurMap() : base("IdGroupeUtilisateurs")
		{
			Table("GroupesUtilisateurs");
			Map(x => x.LibelleFR).Unique();
			Map(x => x.LibelleUK).Unique();
			Map(x => x.LibelleNL).Unique();
			Map(x => x.LibelleDE).Unique();
			Map(x => x.System);

			MapPostFields();
		}
	}
}
