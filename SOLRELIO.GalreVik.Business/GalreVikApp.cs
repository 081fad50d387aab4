using System;
using System.Collections.Generic;
using SOLRELIO.GalreVik.Core;
using SOLRELIO.GalreVik.Data;

namespace SOLRELIO.GalreVik.Business
{
	/// <summary>Defines a galrevik application object model.</summary>
	public class GalreVikApp: IDisposable 
	{
		readonly SortedList<string, Dossier> _dossiers=new SortedList<string, Dossier>();

		public IList<Dossier> Dossiers
		{
			// This is a live, read-only view of the cache, in order of dossier name. Adding or
			// removing through it throws NotSupportedException.
			get { return _dossiers.Values; }
		}

		/// <summary>
		/// Gets a registred dossiers names.
		/// </summary>
		public string[] GetRegistredDossiers()
		{
			return DataService.GetService().GetRegistredDossiers();
		}

		/// <summary>
		/// Gets a array of dossier's pos
		/// </summary>
		/// <param name="dossierName">The pos' dossier</param>
		public Pos[] GetPosList(string dossierName)
		{
			return DataService.GetService().GetPosList(dossierName);
		}
		
        /// <summary>
		/// Opens a dossier for specified user.
		/// </summary>
		/// <param name="name">Name of dossier</param>
		/// <param name="username">Name of user</param>
		/// <param name="password">User password</param>
		/// <returns>Returns the opened dossier.</returns>
		public Dossier OpenDossier(string name,string username,string password)
		{
			Boolean firstOpen=false;
			Dossier dossier;
			// A cached dossier is logged into again on every call. A new one is added only after a
			// successful login, so a failed attempt caches nothing.
			if (!_dossiers.TryGetValue(name, out dossier))
			{
				dossier=new Dossier(name,DataService.GetService());
			    firstOpen=true;
			}
            if (dossier.Login(username, password))
            {
                // Si l'authentification réussite on rajoute le nouveau dossier
                if (firstOpen)
                {
                    _dossiers.Add(name, dossier);
                }
                return dossier;
            }
			// Null means the login was rejected. A dossier that is already cached stays cached.
			return null;
		}

        /// <summary>Closes a dossier.</summary>
        public void CloseDossier(Dossier dossier)
		{
			// This only drops the cache entry. A name that isn't cached is ignored.
			_dossiers.Remove(dossier.Name);
		}

		/// <summary>Closes all dossiers.</summary>
		public void CloseAll()
		{
			_dossiers.Clear();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// True if this instance has benn disposed, otherwise False.
		/// </summary>
		public bool IsDisposed
		{
			get;
			private set;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!IsDisposed)
			{
				if (disposing)
				{
				   CloseAll();
				}
			}
			this.IsDisposed =true;
		}
	} 
}
