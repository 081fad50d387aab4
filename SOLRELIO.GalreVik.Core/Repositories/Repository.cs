/*
 * Base for repositories: rejects a null context, keeps the Context and copies its Session once at
 * construction, so a later change of context.Session is not seen; StateFullSession casts that
 * session and throws NotSupportedException when it is not stateful.
 */
using System;
using System.Linq.Expressions;
using SOLRELIO.GalreVik.Core.Properties;

namespace SOLRELIO.GalreVik.Core.Repositories
{
	public abstract class Repository<T> : IRepository
	{
		protected Context Context { get; private set; }
		protected IDataSession Session { get; private set; }

		protected IDataStatefullSession StateFullSession
		{
			get
			{
				if (!(Session is IDataStatefullSession))
					throw new NotSupportedException(Resources.InvalidStatelessOperation);
				return (IDataStatefullSession)Session;
			}
		}

        internal Repository(Context context)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            Context = context;
            Session = context.Session;
        }
	}
}
