namespace SOLRELIO.GalreVik.Core
{

	#region Devise

	/// <summary>
	/// Devise
	/// </summary>
	[System.Serializable()]
	public class Devise : AuditableBitem
	{

		#region members

		/// <summary>
		/// Currency code; the summary asks for exactly three characters, but the setter does not
		/// check length.
		/// </summary>
		private string _code;
		private bool _clubCee;
		private System.Nullable<System.DateTime> _dateDernierTaux;
		/// <summary>
		/// Nullable until a first rate is recorded; should be updated together with DateDernierTaux
		/// so the pair stays consistent.
		/// </summary>
		private System.Nullable<decimal> _dernierTaux;
		/// <summary>
		/// Digits shown after the decimal point; only used for display, stored values are not
		/// rounded here.
		/// </summary>
		private int _nbrDecimales;
		private int _rangSubdivision;

		#endregion
		#region proprieties

		/// <summary>
		/// #Code length must be between 3 and 3 (Devise)
		/// </summary>
		public virtual string Code
		{
			get
			{
				return _code;
			}
			set
			{
				// SetProperty gets the name as a literal, so it must stay in step with the
				// property name.
				SetProperty<string>(ref _code, value, "Code");
			}
		}
        
		/// <summary>
		/// ##Est un CLUB-CEE (Devise)
		/// </summary>
		public virtual bool ClubCee
		{
			get
			{
				return _clubCee;
			}
			set
			{
				SetProperty<bool>(ref _clubCee, value, "ClubCee");
			}
		}
        
		/// <summary>
		/// Date du dernier taux de change (Devise)
		/// </summary>
		public virtual System.Nullable<System.DateTime> DateDernierTaux
		{
			get
			{
				return _dateDernierTaux;
			}
			set
			{
				SetProperty<System.Nullable<System.DateTime>>(ref _dateDernierTaux, value, "DateDernierTaux");
			}
		}
        
		/// <summary>
		/// Taux en vigueur (Devise)
		/// </summary>
		public virtual System.Nullable<decimal> DernierTaux
		{
			get
			{
				return _dernierTaux;
			}
			set
			{
				SetProperty<System.Nullable<decimal>>(ref _dernierTaux, value, "DernierTaux");
			}
		}
        
		/// <summary>
		/// #Nombre de chiffres affichés après la virgule (Devise)
		/// </summary>
		public virtual int NbrDecimales
		{
			get
			{
				return _nbrDecimales;
			}
			set
			{
				SetProperty<int>(ref _nbrDecimales, value, "NbrDecimales");
			}
		}
        
		/// <summary>
		/// #Rang de la subdivision (Devise)
		/// </summary>
		public virtual int RangSubdivision
		{
			get
			{
				return _rangSubdivision;
			}
			set
			{
				SetProperty<int>(ref _rangSubdivision, value, "RangSubdivision");
			}
		}
        
		#endregion
	}
    #endregion
}
