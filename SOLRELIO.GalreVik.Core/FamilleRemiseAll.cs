using System;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Classe décrivant une famille de remise client qui s'applique pour tous les clients.
    /// </summary>
    [Serializable]
    public class FamilleRemiseAll : FamilleRemiseTiers
    {
    }
}
