using System;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// 	Classe décrivant un code d'imputation générale.
	/// </summary>
	[Serializable]
	public class ImputationGen : Imputation
	{
	}

    /// <summary>
    /// 	Classe décrivant un code d'imputation de ventilation de facture.
    /// </summary>
    [Serializable]
    public class ImputationVente : Imputation
    {
    }

    /// <summary>
    /// 	Classe décrivant un code d'imputation de ventilation d'achat.
    /// </summary>
    [Serializable]
    public class ImputationAchat : Imputation
    {
    }

    /// <summary>
    /// 	Classe décrivant un code tva de vente.
    /// </summary>
    [Serializable]
    public class TvaVente : Tva
    {
    }

    /// <summary>
    /// 	Classe décrivant un code tva d'achat.
    /// </summary>
    [Serializable]
    public class TvaAchat : Tva
    {
    }
}
