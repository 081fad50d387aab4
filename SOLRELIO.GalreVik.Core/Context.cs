using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRELIO.GalreVik.Core.Properties;
using System.Data.SqlClient;
using System.Diagnostics.Tracing;
using SOLRELIO.GalreVik.Core.Repositories;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Cette classe désigne le context des transactions de la base de données
    /// Elle est à la base de toutes les transactions en SQL serveurs et Interbase
    /// </summary>
    public class Context : IDisposable
    {
        /// <summary>
        /// Cette propriété contient true si au moins un bitem 
        /// dans le context est modifié. A True d'éventuelles modifications peuvent 
        /// être flushées grâce à un flush. False définit une session sans modification
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // The StateFullSession getter throws NotSupportedException on a stateless or
                // disposed session, so IsDirty throws in those cases rather than returning false.
                return StateFullSession != null && StateFullSession.IsDirty;
            }
        }

        internal Dossier Dossier { get; private set; }

        internal IDataSession Session { get; private set; }

        /// <summary>
        /// Cette propriété retourn une session avec état si possible. 
        /// Une exception est envoyée sinon
        /// </summary>
        protected IDataStatefullSession StateFullSession
        {
            get
            {
                // A null Session (after Dispose) fails this test too, so callers get
                // NotSupportedException rather than NullReferenceException.
                if (!(Session is IDataStatefullSession))
                {
                    throw new NotSupportedException(Resources.InvalidStatelessOperation);
                }

                return (IDataStatefullSession)Session;
            }
        }

        internal Context(Dossier dossier, IDataService service)
        {
            // dossier is checked before service, so when both are null the exception names
            // dossier.
            Dossier = dossier ?? throw new ArgumentNullException("dossier");

            if (service == null)
            {
                throw new ArgumentNullException("service");
            }

             // The session is opened with the file's name and user and is owned by this context.
             // Dispose is the only place that releases it.
             Session = service.OpenSession(dossier.Name, dossier.IdUtilisateur);
        }

        /// <summary>
        /// Démarre une transaction sur le context
        /// </summary>
        /// <returns>Retourne un objet IDataTrans</returns>
        public IDataTrans BeginTrans()
        {
            // The transaction is not tracked by the context. The caller must commit or roll it
            // back before Dispose closes the session.
            return Session.BeginTrans();
        }

        /// <summary>
        /// Supprime toutes les informations
        /// du métacache interne
        /// </summary>
        public void Clear()
        {
            // Needs a stateful session, otherwise NotSupportedException.
            StateFullSession.Clear();
        }

        /// <summary>
        /// Flush la session en cours. Si la session est stateless
        /// une exception est envoyée.
        /// </summary>
        public void Flush()
        {
            // Needs a stateful session. Nothing is written for a stateless session; it throws
            // instead.
            StateFullSession.Flush();
        }

        /// <summary>
        /// Cette méthode procède à l'insertion du Bitem donné en argument
        /// dans la base de données puis passe le status du bitem
        /// à unchanged
        /// </summary>
        /// <param name="bitem">Bitem à insérer</param>
        public void Insert(IBitem bitem)
        {
            // Validation comes first, so an invalid bitem never reaches the session. Any non-empty
            // Error aborts with AppValidationException.
            String error = bitem.Error;
            if (!string.IsNullOrEmpty(error))
            {
                throw new AppValidationException(error);
            }

            // Insert goes through Session directly, so it also works on a stateless session.
            Session.Insert(bitem);
            // AcceptChanges runs only after the write succeeds. If Insert throws, the bitem keeps
            // its pending state.
            bitem.AcceptChanges();
        }

        /// <summary>
        /// Cette méthode met à jour le Bitem
        /// donné en argument dans la base puis passe le status du bitem
        /// à unchanged, en tenant compte de ses validations métier éventuelles
        /// </summary>
        /// <param name="bitem"></param>
        public void Update(IBitem bitem)
        {
            // Same rule as Insert: a non-empty Error stops the update before anything is sent.
            String error = bitem.Error;
            if (!string.IsNullOrEmpty(error))
            {
                throw new AppValidationException(error);
            }

            // Like Insert, this works on stateless sessions, and a failing write skips
            // AcceptChanges.
            Session.Update(bitem);
            bitem.AcceptChanges();
        }

        /// <summary>
        /// Cette méthode sauvegarde le Bitem donné en argument
        /// à condition que les champs obligatoires de l'objet soient
        /// correctement remplis (non null ou non "")
        /// </summary>
        /// <param name="bitem">Bitem à sauvegarder</param>
        public void Save(IBitem bitem)
        {
            String error = bitem.Error;
            if (!string.IsNullOrEmpty(error))
            {
                throw new AppValidationException(error);
            }

            // Save needs a stateful session. SaveOrUpdate, then Flush, then AcceptChanges: if the
            // flush throws, AcceptChanges is skipped and the bitem keeps its modified state so it
            // can be saved again.
            StateFullSession.SaveOrUpdate(bitem);
            StateFullSession.Flush();
            bitem.AcceptChanges();
        }

        /// <summary>
        /// Cette méthode supprime le Bitem donné en argument
        /// puis flush la session
        /// </summary>
        /// <param name="bitem">Bitem à supprimer</param>
        public void Delete(IBitem bitem)
        {
            // The bitem's Error is not checked here, unlike Insert, Update and Save. The flush
            // needs a stateful session.
            Session.Delete(bitem);
            StateFullSession.Flush();
        }

        /// <summary>
        /// Cette méthode permet d'execter une requete 
        /// SQL passée en argument qui doit renvoyer une liste
        /// comme résultat
        /// de requête
        /// </summary>
        /// <param name="queryString">Requête SQL</param>
        /// <returns>La liste résultat de la requête</returns>
        public IList SqlQuery(string queryString)
        {
            // The query text is passed to the session unchanged.
            return Session.SqlQuery(queryString);
        }

        /// <summary>
        /// Supprime les enregistrements désignés par la requête donnée
        /// </summary>
        /// <param name="query"></param>
        public void Delete(string query)
        {
            // Unlike Delete(IBitem), no flush follows, so this works on a stateless session.
            Session.Delete(query);
        }

        #region Implémentation de IDisposable

        /// <summary>
        /// Cette méthode permet de fermer la source de 
        /// donnée concernée au moyen de la méthode 
        /// Dispose(Boolean)
        /// </summary>
        public void Dispose() 
        {
            Dispose(true);
            // Cleanup has already run through Dispose(true), so finalization is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Retourne la propriété privée set IsDisposed du context.
        /// True dénote une libération de la session.
        /// </summary>
        /// <returns></returns>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Cette méthode permet de libérer les 
        /// ressources allouées pour la session. 
        /// Selon le paramètre True ou False
        /// on procède à une libération explicite ou non
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(Boolean disposing)
        {
            // Once disposed, later calls to Dispose do nothing. Session is then null, so
            // BeginTrans, Insert, Update, SqlQuery and Delete(string) throw
            // NullReferenceException, and the stateful members throw NotSupportedException.
            if (!IsDisposed)
            {
                // With disposing false the session is left untouched. Only an explicit Dispose
                // releases it and clears the reference.
                if (disposing && Session != null)
                {
                    Session.Dispose();
                    Session = null;
                }
            }

            //Doit être activé même lorsque inscrit dans l'usingbloc
            //car en cas d'exception une exception Finalize
            //serait recherchée ce qui semble absurde
            IsDisposed = true;
        }

        #endregion


        #region Les Repositories

        public ArticleRepository Articles
        {
            get
            {
                // Every read of a repository property builds a new instance bound to this context.
                // Two reads never return the same object, but both use the same session.
                return new ArticleRepository(this);
            }
        }

        public CasierRepository Casiers
        {
            get
            {
                return new CasierRepository(this);
            }
        }

        public CategorieArticleRepository CategorieArticles
        {
            get
            {
                return new CategorieArticleRepository(this);
            }
        }

        public CategorieTiersRepository CategorieTiers
        {
            get
            {
                return new CategorieTiersRepository(this);
            }
        }

        public CategorieClientRepository CategorieClients
        {
            get
            {
                return new CategorieClientRepository(this);
            }
        }

        public CategorieFournisseurRepository CategorieFournisseurs
        {
            get
            {
                return new CategorieFournisseurRepository(this);
            }
        }

        public CiviliteRepository Civilites
        {
            get
            {
                return new CiviliteRepository(this);
            }
        }

        public ClientRepository Clients
        {
            get
            {
                return new ClientRepository(this);
            }
        }

        public ContactRepository Contacts
        {
            get
            {
                return new ContactRepository(this);
            }
        }

        public DelaiPaiementRepository DelaisPaiements
        {
            get
            {
                return new DelaiPaiementRepository(this);
            }
        }

        public DeviseRepository Devises
        {
            get
            {
                return new DeviseRepository(this);
            }
        }

        public DocumentRepository Documents
        {
            get
            {
                return new DocumentRepository(this);
            }
        }

        public DocItemRepository DocItems
        {
            get
            {
                return new DocItemRepository(this);
            }
        }

        public FabricantRepository Fabricants
        {
            get
            {
                return new FabricantRepository(this);
            }
        }

        public FamilleRemiseArticleRepository FamilleRemiseArticles
        {
            get
            {
                return new FamilleRemiseArticleRepository(this);
            }
        }

        public FamilleRemiseTiersRepository FamilleRemiseTiers
        {
            get
            {
                return new FamilleRemiseTiersRepository(this);
            }
        }

        public FamilleRemiseClientRepository FamilleRemiseClients
        {
            get
            {
                return new FamilleRemiseClientRepository(this);
            }
        }

        public FamilleRemiseFournisseurRepository FamilleRemiseFournisseurs
        {
            get
            {
                return new FamilleRemiseFournisseurRepository(this);
            }
        }

        public FournisseurRepository Fournisseurs
        {
            get
            {
                return new FournisseurRepository(this);
            }
        }

        public GroupeUtilisateurRepository GroupeUtilisateurs
        {
            get
            {
                return new GroupeUtilisateurRepository(this);
            }
        }

        public ImputationRepository Imputations
        {
            get
            {
                return new ImputationRepository(this);
            }
        }

        public ImputationAchatRepository ImputationAchats
        {
            get
            {
                return new ImputationAchatRepository(this);
            }
        }

        public ImputationVenteRepository ImputationVentes
        {
            get
            {
                return new ImputationVenteRepository(this);
            }
        }

        public ImputationGenRepository ImputationGens
        {
            get
            {
                return new ImputationGenRepository(this);
            }
        }

        public JournalRepository Journaux
        {
            get
            {
                return new JournalRepository(this);
            }
        }

        public LangueRepository Langues
        {
            get
            {
                return new LangueRepository(this);
            }
        }

        public LocaliteRepository Localites
        {
            get
            {
                return new LocaliteRepository(this);
            }
        }

        public LocalSettingsRepository LocalSettings
        {
            get
            {
                return new LocalSettingsRepository(this);
            }
        }

        public PaysRepository Pays
        {
            get
            {
                return new PaysRepository(this);
            }
        }

        public PaysTvaRepository PaysTvas
        {
            get
            {
                return new PaysTvaRepository(this);
            }
        }

        public TableRemiseClientRepository TableRemiseClients
        {
            get
            {
                return new TableRemiseClientRepository(this);
            }
        }

        public TableRemiseFournisseurRepository TableRemiseFournisseurs
        {
            get
            {
                return new TableRemiseFournisseurRepository(this);
            }
        }

        public RemiseItemClientRepository RemiseItemClients
        {
            get
            {
                return new RemiseItemClientRepository(this);
            }
        }

        public RemiseItemFournisseurRepository RemiseItemFournisseurs
        {
            get
            {
                return new RemiseItemFournisseurRepository(this);
            }
        }

        public OptionsRepository Options
        {
            get
            {
                return new OptionsRepository(this);
            }
        }

        public ParamSocRepository ParamSoc
        {
            get
            {
                return new ParamSocRepository(this);
            }
        }

        public StockRepository Stocks
        {
            get
            {
                return new StockRepository(this);
            }
        }

        public TaxeRepository Taxes
        {
            get
            {
                return new TaxeRepository(this);
            }
        }

        public TiersRepository Tiers
        {
            get
            {
                return new TiersRepository(this);
            }
        }

        public TvaRepository Tvas
        {
            get
            {
                return new TvaRepository(this);
            }
        }

        public TvaAchatRepository TvaAchats
        {
            get
            {
                return new TvaAchatRepository(this);
            }
        }

        public TvaVenteRepository TvaVentes
        {
            get
            {
                return new TvaVenteRepository(this);
            }
        }

        public UtilisateurRepository Utilisateurs
        {
            get
            {
                return new UtilisateurRepository(this);
            }
        }
        #endregion
    }
}
