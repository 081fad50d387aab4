using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SOLRELIO.GalreVik.Core.Repositories
{
	/// <summary>
	/// Tiers that are suppliers: every read below keeps only those with IsFou set.
	/// </summary>
	public class FournisseurRepository : BitemRepository<Tiers>
	{
		internal FournisseurRepository(Context context)
			: base(context)
		{
		}

		public override Tiers Get(Expression<Func<Tiers, bool>> expression)
		{
			return Session.Query<Tiers>(expression).FirstOrDefault(t => t.IsFou);
		}

		public override IList<Tiers> GetList()
		{
			return base.GetList().Where(t => t.IsFou).ToList();
		}

		public override IList<Tiers> GetList(Expression<Func<Tiers, Boolean>> where)
		{
			return base.GetList(where).Where(t => t.IsFou).ToList();
		}

		public override IList<Tiers> GetList(Expression<Func<Tiers, Boolean>> where, Expression<Func<Tiers, Object>> orderBy, OrderDirection orderDir)
		{
			return base.GetList(where, orderBy, orderDir).Where(t => t.IsFou).ToList();
		}
	}
}
