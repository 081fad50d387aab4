/*
 * Reads of Tiers first run with the caller's filter. The role delegate given at construction then
 * trims the results in memory. Only the overridden reads apply the role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SOLRELIO.GalreVik.Core.Repositories
{
	/// <summary>
	/// Tiers of one role (customers, suppliers): every read below keeps only those the role accepts.
	/// </summary>
	public abstract class TiersRoleRepository : BitemRepository<Tiers>
	{
		/// <summary>
		/// A compiled delegate rather than an expression, so it is applied to loaded objects and
		/// not to the query.
		/// </summary>
		private readonly Func<Tiers, bool> _role;

		internal TiersRoleRepository(Context context, Func<Tiers, bool> role)
			: base(context)
		{
			_role = role;
		}

		public override Tiers Get(Expression<Func<Tiers, bool>> expression)
		{
			// Returns the first queried Tiers that also passes the role, or null when none does.
			return Session.Query<Tiers>(expression).FirstOrDefault(_role);
		}

		public override IList<Tiers> GetList()
		{
			return base.GetList().Where(_role).ToList();
		}

		public override IList<Tiers> GetList(Expression<Func<Tiers, Boolean>> where)
		{
			return base.GetList(where).Where(_role).ToList();
		}

		public override IList<Tiers> GetList(Expression<Func<Tiers, Boolean>> where, Expression<Func<Tiers, Object>> orderBy, OrderDirection orderDir)
		{
			return base.GetList(where, orderBy, orderDir).Where(_role).ToList();
		}
	}
}
