namespace SOLRELIO.GalreVik.Core
{
    public enum ArtStatut
    {
        /// <summary>
        /// Explicit values make these numbers part of the contract, so renumbering would change
        /// what stored or exported values mean.
        /// </summary>
        Normal = 0,
        Depreciated = 1,
        Disabled = 2
    }

    /// <summary>
    /// No explicit values, so members number from zero in declaration order; inserting or
    /// reordering shifts every later member's number.
    /// </summary>
    public enum ConditionPrix
    {
        Tarif1,
        Tarif2,
        Tarif3,
        Tarif4,
        Tarif5,
        Manuel,
        TiersFamTiersArt,
        TiersFamTiersFamArt,
        TiersFamTiersTousArt,

        TiersArt,
        TiersFamArt,
        TiersTousArt,

        FamTiersArt,
        FamTiersFamArt,
        FamTiersTousArt,

        TousTiersArt,
        TousTiersFamArt,
        TousTiersTousArt,

        Historique,

        PAGen,
        PAFou
    }

    public enum DocItemTypeTot
    {
        Normal,
        Remise,
        Option,
        SousTotal,
        Taxe
    }

    /// <summary>
    /// Values are explicit and contiguous from 0 to 13, so code that stores or compares the numbers
    /// depends on this order staying fixed.
    /// </summary>
    public enum DocStatut
    {
        Enregistre = 0,
        Imprime = 1,
        Prepare = 2,
        Approuve = 3,
        Commande = 4,
        Transfere = 5,
        PartiellementValide = 6,
        Valide = 7,
        Facture = 8,
        Regroupe = 9,
        Centralise = 10,
        Lie = 11,
        Suspendu = 12,
        Annule = 13
    }

    public enum FacNevModeEnum
    {
        Normal,
        Jamais,
        ParNoteEnvoi,
        ParCommande
    }

    public enum FacNevRythmeEnum
    {
        FinMois,
        FinSemaine,
        Le15DuMois
    }

    /// <summary>
    /// None is 0, the default for an unset field of this type.
    /// </summary>
    public enum FiduCptTypeEnum
    {
        None = 0,
        Winbooks = 1,
        Bob = 2,
        CubicPro = 3,
        Shl = 4,
        Bob50Files = 5,
        Bob50Sql = 6,
        Bob50 = 7
    }

    public enum Sexe
    {
        None,
        Male,
        Female
    }

    public enum SmtpEncryption
    {
        None,
        Ssl
    }

    public enum SpecDedEnum
    {
        Specifiee,
        Deduite
    }

    /// <summary>
    /// Has no zero member, so a default-initialized value matches neither Client nor Fournisseur.
    /// </summary>
    public enum TypeTiersEnum
    {
        Client = 1,
        Fournisseur = 2
    }

    public enum UsageJouEnum
    {
        Client,
        Fournisseur,
        Representant,
        Ticket,
        Stock,
        TransfertStock,
        Financier
    }

    /// <summary>Stored as a number.</summary>
    public enum EnvEdocMode
    {
        Aucun,
        Mail,
        Edi
    }

    /// <summary>Stored as a number.</summary>
    public enum DocItemStyle
    {
        Normal,
        Gras,
        Italique
    }

    /// <summary>Stored as a number.</summary>
    public enum DeliveryModeEnum
    {
        Enlevement,
        Livraison,
        Expedition
    }

    /// <summary>
    /// How a journal numbers its documents. Never keeps a running counter in the journal
    /// (NumProchainDocument), which is also the default; Month and Year restart each period.
    /// </summary>
    public enum NewNumDocMode
    {
        Never = 0,
        Month = 1,
        Year = 2,
        Default = Never
    }

    /// <summary>The entities that get a bar code; CodeBarManager indexes its regions by this order.</summary>
    public enum EanEntityType
    {
        Article,
        Tiers,
        Document,
        Casier
    }
}

namespace SOLRELIO.GalreVik.Core.Enums
{
    /// <summary>Discriminator of the discount families.</summary>
    public enum EnumFamilleRemise
    {
        Tout,
        Client,
        Fournisseur
    }
}
