/*
 * Maps the Tiers entity onto the single Tiers table with FluentNHibernate, building the whole
 * mapping inside one constructor that NHibernate configuration runs when it loads the maps. Role
 * flags, contact, VAT, bank and transfer fields map to plain columns, and lookups such as country,
 * language and currency join on a code property. The client, supplier, manufacturer,
 * representative and pickup-point parts are components: their properties live in the same row
 * under prefixed columns. Extension attributes are read from ExtFieldsManager while the
 * constructor runs, and MapPostFields is called last, after every other property has been
 * declared.
 */
using System;
using System.Data;
using NHibernate;
using NHibernate.Linq;
using System.Linq.Expressions;
using FluentNHibernate.Mapping;
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// One class maps every role a Tiers can play, so a client that is also a supplier is still one
    /// row, with the role flags telling which component columns are meaningful.
    /// </summary>
    public class TiersMap : BitemMap<Tiers>
    {
        /// <summary>
        /// The base class receives the identifier column name as well; Id below repeats the same
        /// "IdTiers" column for the key.
        /// </summary>
        public TiersMap()
            : base("IdTiers")
        {
            Table("Tiers");
            Id(x => x.Id, "IdTiers");

            // Each role flag is an independent column, so any combination of roles can be set at
            // once.
            Map(x => x.IsCli, "EstCli");
            Map(x => x.IsFou, "EstFou");
            Map(x => x.IsRep, "EstRep");
            Map(x => x.IsVen, "EstVen");
            Map(x => x.IsTra, "EstTra");
            Map(x => x.IsFab, "EstFab");
            Map(x => x.IsFac, "EstFac");
            Map(x => x.IsPpo, "EstPpo");
            // CodeBar est mappé sur les colonnes CodeBar et Glyphs
            Map(x => x.CodeBar)
                .Columns.Add(new string[]{"CodeBar","Glyphs"});

            // Unique only adds a constraint to a schema that NHibernate generates; at run time a
            // duplicate alias fails at the database, not in this mapping.
            Map(x => x.Alias, "Alias").Length(15).Unique();
            Map(x => x.Nom, "Nom");
            Map(x => x.Nom2, "Nom2");

            // Informations générales
            Map(x => x.Adresse, "Adresse").Length(250);
            Map(x => x.CodePostal, "CodePostal").Length(15);
            Map(x => x.Localite, "Localite");

            // PropertyRef makes the join use the Code property of the referenced entity instead of
            // its identifier, so CodePays holds a code value.
            References(x => x.Pays, "CodePays").PropertyRef(m => m.Code);
            Map(x => x.NumTel, "NumTel");
            Map(x => x.NumFax, "NumFax");
            Map(x => x.NumGsm, "NumGsm");
            Map(x => x.EMail, "EMail").Length(250);

            // ReadOnly keeps this column out of INSERT and UPDATE statements; changes to the
            // property are never written, and the value is only read back from the row.
            Map(x => x.AssujettiTva, "AssujettiTva").ReadOnly();
            Map(x => x.RegimeTva, "RegimeTva");
            // Unlike Pays, this join is on the CodePays property of the referenced type, not on
            // Code.
            References(x => x.PaysTva, "CodePaysTva").PropertyRef(m => m.CodePays);
            
            Map(x => x.NumTva, "NumTva").Length(25);

            Map(x => x.CptBqe, "CptBqe");
            Map(x => x.IBAN, "IBAN");
            Map(x => x.BIC, "BIC");
            
            // NotFound.Ignore turns a CodeLangue with no matching row into a null Langue instead
            // of a load error; Pays and Devise have no such setting.
            References(x => x.Langue, "CodeLangue").PropertyRef(m => m.Code).NotFound.Ignore();

            //Devise
            References(x => x.Devise, "CodeDevise").PropertyRef(m => m.Code);
            Map(x => x.Distance, "Distance");

            // Url, FTP
            Map(x => x.URL, "URL");
            Map(x => x.FTP, "FTP");
            Map(x => x.FTPUserName, "FTPUserName");
            Map(x => x.FTPPassword, "FTPPassword");

            // Etat
            Map(x => x.Disabled, "Disabled");

            // Version
            Map(x => x.ModifieParDF, "ModifieParDF");

            // Remarques
            Map(x => x.Notes, "Notes").Length(10000);

            // Adresses de livraison
            HasMany(x => x.Adresses)
                .KeyColumn("IdTiers")
                .Inverse()
                .Cascade.AllDeleteOrphan()
                .OrderBy("Nom");

            // Component columns sit in the Tiers row itself; the Cli prefix keeps them apart from
            // the supplier columns, which share many property names.
            Component(x => x.Client, c =>
            {
                // Client and supplier each have their own accounting alias column, both flagged
                // unique.
                c.Map(x => x.AliasCompta, "CliAliasCompta").Length(15).Unique();
                c.Map(x => x.EstEnCompta, "CliEstEnCompta");
                c.References(x => x.Categorie, "CliIdCategTiers");
                c.Map(x => x.DelaiPaiement, "CliDelaiPaiement").Length(8);
                c.Map(x => x.RetardPaieAutorise, "CliRetardPaieAutorise");
                c.Map(x => x.PrcRemise, "CliPrcRemise");
                c.Map(x => x.PrcEscompte, "CliPrcEscompte");
                // As with Langue, an unknown VAT code loads as a null Tva.
                c.References(x => x.Tva, "CliCodeTva").PropertyRef(x => x.Code).NotFound.Ignore();
                c.Map(x => x.CodeImput, "CliCodeImput").Length(10);
                c.Map(x => x.ValoriserNev, "CliValoriserNev");
                c.Map(x => x.DocsCertifies, "CliDocsCertifies");
                c.Map(x => x.GererBO, "CliGererBO");
                c.Map(x => x.Bloque, "CliBloque");
                // TiersFac, TiersFactoring and TiersRep reference other Tiers rows through foreign
                // keys in this row.
                c.References(x => x.TiersFac, "IdTiersFac");
                c.References(x => x.JournalDef, "CliIdJournalDef");
                c.Map(x => x.LimiteCredit, "CliLimiteCredit");
                c.Map(x => x.DepasCreditAutorise, "CliDepasCreditAutorise");
                c.Map(x => x.DepasCreditDateFin, "CliDepasCreditDateFin");
                c.Map(x => x.EstAssureCredit, "CliEstAssureCredit");
                c.Map(x => x.MontantAssureCredit, "CliMontantAssureCredit");
                c.References(x => x.TiersFactoring, "IdTiersFactoring");
                c.References(x => x.FamilleRemise, "CliIdFamRemTiers");
                c.Map(x => x.ApplicRemise, "CliApplicRemise");
                c.References(x => x.TiersRep, "IdTiersRep");
                c.Map(x => x.FiduCptType, "FiduCptType");
                c.Map(x => x.FiduCptSoc, "FiduCptSoc").Length(25);
                c.Map(x => x.NbrExemplDPC, "NbrExemplDPC");
                c.Map(x => x.NbrExemplOFC, "NbrExemplOFC");
                c.Map(x => x.NbrExemplCOC, "NbrExemplCOC");
                c.Map(x => x.NbrExemplCCC, "NbrExemplCCC");
                c.Map(x => x.NbrExemplNEC, "NbrExemplNEC");
                c.Map(x => x.NbrExemplREC, "NbrExemplREC");
                c.Map(x => x.NbrExemplPRC, "NbrExemplPRC");
                c.Map(x => x.NbrExemplFAC, "NbrExemplFAC");
                c.Map(x => x.NbrExemplNCC, "NbrExemplNCC");
                c.Map(x => x.FacNevMode, "CliFacNevMode");
                c.Map(x => x.FacNevRythme, "CliFacNevRythme");
                c.Map(x => x.FacNevSaufBO, "CliFacNevSaufBO");
                c.Map(x => x.MailAccuseRecept, "CliMailAccuseRecept");
                c.Map(x => x.MailAccuseLecture, "CliMailAccuseLecture");
                c.Map(x => x.Cfid, "CliCfid");
                c.Map(x => x.PointsCfid, "CliPointsCfid");
                c.Map(x => x.SoldeCfid, "CliSoldeCfid");
                c.Map(x => x.VerifierFac, "CliVerifierFac");
                c.Map(x => x.EnvDfediMode, "CliEnvDfediMode");
                c.Map(x => x.Connecteur, "CliConnecteur");
                c.Map(x => x.EnvEdiAddress, "CliEnvEdiAddress").Length(250);
                c.Map(x => x.EnvEdiUsername, "CliEnvEdiUsername");
                c.Map(x => x.EnvEdiPassword, "CliEnvEdiPassword");
                c.Map(x => x.EnvEdiSupId, "CliEnvEdiSupId");

            });

            // The supplier component repeats several client properties under the Fou prefix, while
            // its copy counters keep the unprefixed NbrExempl columns with their own suffixes.
            Component(x => x.Fournisseur, c =>
            {
                c.Map(x => x.AliasCompta, "FouAliasCompta").Length(15).Unique();
                c.Map(x => x.EstEnCompta, "FouEstEnCompta");
                c.References(x => x.Categorie, "FouIdCategTiers");
                c.Map(x => x.DelaiPaiement, "FouDelaiPaiement").Length(8);                
                c.Map(x => x.PrcRemise, "FouPrcRemise");
                c.Map(x => x.PrcEscompte, "FouPrcEscompte");
                c.Map(x => x.DelaiEscompte, "FouDelaiEscompte");
                c.Map(x => x.FraisPort, "FouFraisPort");                
                c.References(x => x.Tva, "FouCodeTva").PropertyRef(x => x.Code).NotFound.Ignore();
                c.Map(x => x.CodeImput, "FouCodeImput").Length(10);
                c.Map(x => x.NumCli, "FouNumCli").Length(25);
                c.Map(x => x.GererBO, "FouGererBO");
                c.References(x => x.JournalDef, "FouIdJournalDef");
                c.Map(x => x.MontantMinCde, "FouMontantMinCde");
                c.References(x => x.FamilleRemise, "FouIdFamRemTiers");
                c.Map(x => x.ApplicRemise, "FouApplicRemise");
                c.Map(x => x.NbrExemplDPF, "NbrExemplDPF");
                c.Map(x => x.NbrExemplOFF, "NbrExemplOFF");
                c.Map(x => x.NbrExemplCOF, "NbrExemplCOF");
                c.Map(x => x.NbrExemplCCF, "NbrExemplCCF");
                c.Map(x => x.NbrExemplLIF, "NbrExemplLIF");
                c.Map(x => x.NbrExemplREF, "NbrExemplREF");
                c.Map(x => x.NbrExemplEMF, "NbrExemplEMF");
                c.Map(x => x.NbrExemplFAF, "NbrExemplFAF");
                c.Map(x => x.NbrExemplNCF, "NbrExemplNCF");
                c.Map(x => x.MailAccuseRecept, "FouMailAccuseRecept");
                c.Map(x => x.MailAccuseLecture, "FouMailAccuseLecture");
                // The web service URL and credentials have explicit lengths of 256, 100 and 100.
                c.Map(x => x.WSType, "WSType");
                c.Map(x => x.WSUrl, "WSUrl").Length(256);
                c.Map(x => x.WSUserName, "WSUserName").Length(100);
                c.Map(x => x.WSPassword, "WSPassword").Length(100);
                c.Map(x => x.EnvDfediMode, "FouEnvDfediMode");
                c.Map(x => x.Connecteur, "FouConnecteur");
                c.Map(x => x.EnvEdiAddress, "FouEnvEdiAddress").Length(250);
                c.Map(x => x.EnvEdiUsername, "FouEnvEdiUsername");
                c.Map(x => x.EnvEdiPassword, "FouEnvEdiPassword");
                c.Map(x => x.EnvEdiCusId, "FouEnvEdiCusId");


            });

            // Manufacturer, representative and pickup-point components each hold only a few
            // columns, still in the same row.
            Component(x => x.Fabricant, c =>
            {
                c.Map(x => x.Prefix, "FabPrefix").Length(10);
                c.Map(x => x.IceCatId, "FabIceCatId");
            });

            Component(x => x.Representant, c =>
            {
                c.Map(x => x.TauxCom1, "RepTauxCom1");
                c.Map(x => x.TauxCom2, "RepTauxCom2");
            });

            Component(x => x.PointPoste, c =>
            {
                c.Map(x => x.IdPuDo, "PpoIdPuDo").Length(25);
            });

            // The dynamic component stores extension columns in a dictionary keyed by column name,
            // so their set is not fixed at compile time.
            DynamicComponent(x => x.AttributsExt, c =>
            {
                // IdTiers is already written as the identifier, so here it is mapped read-only and
                // only read into the dictionary.
                c.Map("IdTiers").ReadOnly();
                // The field list is read once, while this constructor runs; fields added
                // afterwards are not mapped by this instance.
                ExtField[] champs = ExtFieldsManager.GetAttributsExt("Tiers");
                foreach (ExtField champ in champs)
                {
                    // Each extension field is mapped under its own name with the type it declares;
                    // an empty list leaves only IdTiers in the dictionary.
                    c.Map(champ.Name).CustomType(champ.Type);
                }
            });

            // Called after all the mappings above, so it runs once every column of this map has
            // been declared.
            MapPostFields();           
        }
    }
}
