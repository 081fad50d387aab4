using System;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// 	Classe décrivant les TVA par pays.
	/// </summary>
	[Serializable]
	public class PaysTva: Bitem
	{
		/// <summary>
		/// Read-only reference data: the fields have getters only and are filled from outside this
		/// class.
		/// </summary>
		private	String _codePays = null;
		private	String _libelleFR = null;
		private	String _libelleUK = null;
		private	String _libelleNL = null;
		private	String _libelleDE = null;
		/// <summary>
		/// Expected length of the VAT number for this country; zero until it is loaded.
		/// </summary>
		private	int _longNumTva = 0;
		/// <summary>
		/// Format and mask of the VAT number, kept separately from its length.
		/// </summary>
		private	String _formatNumTva = null;
		private	String _maskNumTva = null;


        /// <summary>
        /// Obtient le code du pays.
        /// </summary>
		public virtual String CodePays
		{
			get { return _codePays; }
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

        /// <summary>
        /// Obtient la longueur du numéro de tva.
        /// </summary>
		public virtual int LongNumTva
		{
			get { return _longNumTva; }
		}

        /// <summary>
        /// Obtient le format du numéro de tva.
        /// </summary>
		public virtual String FormatNumTva
		{
			get { return _formatNumTva; }
		}

        /// <summary>
        /// Obtient le masque du numéro de tva.
        /// </summary>
		public virtual String MaskNumTva
		{
			get { return _maskNumTva; }
		}
	}
}
