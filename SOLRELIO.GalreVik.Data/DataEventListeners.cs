/*
 * Clears change tracking on entities right after NHibernate loads, inserts or updates them, so
 * values just read from or written to the database no longer count as pending edits. Every handler
 * passes the event's entity to one helper. That helper calls AcceptChanges only when the entity
 * implements IChangeTracking and ignores any other entity.
 */
using NHibernate.Event;
using NHibernate.Engine;
using NHibernate.Persister.Entity;
using NHibernate.Type;
using NHibernate.Transform;
using SOLRELIO.GalreVik.Core;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Threading;
using NHibernate;

namespace SOLRELIO.GalreVik.Data
{
    class DataEventListeners :
                    IPostLoadEventListener,
                    IPostUpdateEventListener,
                    IPostInsertEventListener
    {
        public void OnPostLoad(PostLoadEvent evt)
        {
            AcceptChanges(evt.Entity);
        }

        public void OnPostInsert(PostInsertEvent evt)
        {
            AcceptChanges(evt.Entity);
        }

        public Task OnPostInsertAsync(PostInsertEvent evt, CancellationToken cancellationToken)
        {
            // Runs the same synchronous helper on a pool thread; the returned task completes once
            // AcceptChanges has run.
            return Task.Run(() =>
            {
                AcceptChanges(evt.Entity);
            });
        }

        public void OnPostUpdate(PostUpdateEvent evt)
        {
            AcceptChanges(evt.Entity);
        }

        public Task OnPostUpdateAsync(PostUpdateEvent evt, CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                AcceptChanges(evt.Entity);
            });
        }

        private void AcceptChanges(object entity)
        {
            if (entity is IChangeTracking tracking)
            {
                tracking.AcceptChanges();
            }
        }
    }
}
