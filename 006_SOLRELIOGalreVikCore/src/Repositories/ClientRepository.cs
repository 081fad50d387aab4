using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SOLRELIO.GalreVik.Core.Repositories
{
	/// <summary>
	/// Tiers that are customers: every read below keeps only those with IsCli set.
	/// </summary>
	public class ClientRepository : BitemRepository<Tiers>
	{
		internal ClientRepository(Context context)
			: base(context)
		{
		}

		public override Tiers Get(Expression<Func<Tiers, bool>> expression)
		{
			return Session.Query<Tiers>(expression).FirstOrDefault(t => t.IsCli);
		}

		public override IList<Tiers> GetList()
		{
			return base.GetList().Where(t => t.IsCli).ToList();
		}

		public override IList<Tiers> GetList(Expression<Func<Tiers, Boolean>> where)
		{
			return base.GetList(where).Where(t => t.IsCli).ToList();
		}

		public override IList<Tiers> GetList(Expression<Func<Tiers, Boolean>> where, Expression<Func<Tiers, Object>> orderBy, OrderDirection orderDir)
		{
			return base.GetList(where, orderBy, orderDir).Where(t => t.IsCli).ToList();
		}
	}
}
