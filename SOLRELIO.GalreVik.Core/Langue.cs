using System;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// 	Classe décrivant un code de langue.
	/// </summary>
	[Serializable]
	public class Langue: Bitem
	{
		/// <summary>
		/// Reference data with getters only, like PaysTva; the code matches Contact.CodeLangue.
		/// </summary>
		private String _code;
		private String _libelleFR;
		private String _libelleUK;
		private String _libelleNL;
		private String _libelleDE;

        /// <summary>
        /// Obtient le code de la langue.
        /// </summary>
		public virtual String Code
		{
			get { return _code; }
		}

        /// <summary>
        /// Obtient le libelle en français.
        /// </summary>
		public virtual String LibelleFR
		{
			get { return _libelleFR; }
		}

        /// <summary>
        /// Obtient le libelle en anglais.
        /// </summary>
		public virtual String LibelleUK
		{
			get { return _libelleUK; }
		}

        /// <summary>
        /// Obtient le libelle en néerlandais.
        /// </summary>
		public virtual String LibelleNL
		{
			get { return _libelleNL; }
		}

        /// <summary>
        /// Obtient le libelle en allemand.
        /// </summary>
		public virtual String LibelleDE
		{
			get { return _libelleDE; }
		}
	}
}
