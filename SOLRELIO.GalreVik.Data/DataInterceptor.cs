/*
 * Works in two steps as NHibernate saves a new entity or flushes a dirty one. GenerateValues sets
 * the generated values on the entity object and records in three flags which groups it touched.
 * UpdateState then copies those values into NHibernate's state array so they reach the SQL. The
 * flags are instance state shared between the two calls, so the pair must run back to back for one
 * entity. The session given through SetSession is handed to the number and barcode factories, so
 * it must be set before either is needed.
 */
using SOLRELIO.GalreVik.Data.Mapping.Factories;
using SOLRELIO.GalreVik.Core;
using NHibernate;
using NHibernate.Type;
using System;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Sets generated values when entities are saved or flushed.
    /// It will generate:
    /// - for document : NumDoc
    /// - for CodeBar: CodeBar
    /// - for IAuditable: createOn, modifyOn, createBy, modifyBy, Owner
    /// </summary>
    public class DataInterceptor : EmptyInterceptor
    {
        /// <summary>
        /// Null when no user is known; it is passed as is to SetAuditValues.
        /// </summary>
        readonly Guid? _idUtilisateur;

        /// <summary>
        /// Session received from NHibernate and passed to NumDocFactory and CodeBarFactory.
        /// </summary>
        ISession _session;

        /// <summary>
        /// Set by GenerateValues and read by UpdateState for the same entity; all three are reset
        /// to false at the start of each GenerateValues call.
        /// </summary>
        private bool _numDocChanged;
        private bool _codeBarChanged;
        private bool _auditeChanged;

        public DataInterceptor(Guid? idUtilisateur)
        {
            _idUtilisateur = idUtilisateur;
        }

        public override void SetSession(ISession session)
        {
            base.SetSession(session);
            _session = session;
        }

        public override bool OnFlushDirty(object entity, object id, object[] currentState, object[] previousState, string[] propertyNames, IType[] types)
        {
            GenerateValues(entity, false);
            // Returning true tells NHibernate that the state array was modified and must be used
            // as changed.
            return UpdateState(entity, currentState, propertyNames);
        }

        public override bool OnSave(object entity, object id, object[] state, string[] propertyNames, IType[] types)
        {
            GenerateValues(entity, true);
            return UpdateState(entity, state, propertyNames);
        }

        private void GenerateValues(object entity, bool isNew)
        {
            _numDocChanged = false;
            _codeBarChanged = false;
            _auditeChanged = false;
            // Only a new document still numbered 0 gets a number, so flushing an existing document
            // never renumbers it.
            if (entity is Document doc && isNew && doc.NumDoc == 0)
            {
                _numDocChanged = GenerateNumDoc(doc);
            }

            // Unlike the number, a barcode is generated on updates as well as inserts whenever it
            // is still empty.
            if (entity is IHasCodeBar hasCodeBar && hasCodeBar.CodeBar == Special.EAN13.Empty)
            {
                _codeBarChanged = GenerateCodeBar(hasCodeBar);
            }

            if (entity is IAuditable audited)
            {
                // Audit values are refreshed on every save and every dirty flush, with isNew
                // telling creation from modification.
                audited.SetAuditValues(isNew, _idUtilisateur);
                _auditeChanged = true;
            }
        }

        private bool GenerateNumDoc(Document doc)
        {
            if (doc.NumDoc == 0)
            {
                NumDocFactory numDocFactory = new NumDocFactory(_session);
                // Example: if the factory returns 42 in Default mode, the document gets 42 and its
                // journal's next number becomes 43; in any other mode the journal is left
                // unchanged.
                int next = numDocFactory.GetNext(doc.Journal.Id, doc.DateDoc);
                doc.NumDoc = next;
                if (numDocFactory.Mode == NewNumDocMode.Default)
                {
                    doc.Journal.NumProchainDocument = next + 1;
                }
                return true;
            }

            return false;
        }

        private bool GenerateCodeBar(IHasCodeBar hasCodeBar)
        {
            if (hasCodeBar.CodeBar.IsEmpty())
            {
                CodeBarFactory factory = new CodeBarFactory(hasCodeBar.GetType(), _session);
                Special.EAN13 next = factory.GetNext();
                hasCodeBar.CodeBar = next;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Update dirty properties.
        /// </summary>
        private bool UpdateState(object entity, object[] state, string[] propertyNames)
        {
            // Changing the entity alone is not enough, because NHibernate writes from this array;
            // each generated value is copied into the slot whose property name matches the member
            // name exactly.
            bool changed = false;
            for (int i = 0; i < propertyNames.Length; i++)
            {
                if (_numDocChanged)
                {
                    if (entity is Document doc && propertyNames[i] == nameof(Document.NumDoc))
                    {
                        state[i] = doc.NumDoc;
                        changed = true;
                    }
                }

                if (_codeBarChanged)
                {
                    if (entity is IHasCodeBar hasCodeBar && propertyNames[i] == nameof(IHasCodeBar.CodeBar))
                    {
                        state[i] = hasCodeBar.CodeBar;
                        changed = true;
                    }
                }

                if (_auditeChanged)
                {
                    if (entity is IAuditable audited)
                    {
                        // When the entity is auditable, all five audit slots are overwritten, even
                        // those whose value did not change.
                        switch (propertyNames[i])
                        {
                            case nameof(IAuditable.CreatedOn):
                                state[i] = audited.CreatedOn;
                                changed= true;
                                break;
                            case nameof(IAuditable.ModifiedOn):
                                state[i] = audited.ModifiedOn;
                                changed = true;
                                break;
                            case nameof(IAuditable.CreatedBy):
                                state[i] = audited.CreatedBy;
                                changed = true;
                                break;
                            case nameof(IAuditable.ModifiedBy):
                                state[i] = audited.ModifiedBy;
                                changed = true;
                                break;
                            case nameof(IAuditable.Owner):
                                state[i] = audited.Owner;
                                changed = true;
                                break;
                        }
                    }
                }

            }
            return changed;
        }
    }
}
