using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// VAT breakdown of a document. Lines and fees are added per VAT code, then Calculate applies
    /// the global discount and the cash discount to the lines of each code, and computes each
    /// code's base and VAT. Amounts are VAT-included when modeTtc, and rounded to nbDec.
    /// </summary>
    public class DocVentilTva
    {
        /// <summary>One VAT code of the breakdown.</summary>
        public class Ligne
        {
            internal decimal Brut;
            internal decimal Net;
            internal decimal Frais;
            internal decimal PostBase;

            public Tva Tva { get; internal set; }
            public decimal Taux { get { return Tva == null ? 0 : Tva.Taux; } }
            public decimal Base { get; internal set; }
            public decimal MontantTva { get; internal set; }
            public decimal Tvac { get { return Base + MontantTva; } }
        }

        private readonly bool _modeTtc;
        private readonly int _nbDec;
        private readonly decimal _prcRemise;
        private readonly decimal _prcEscompte;
        private readonly List<Ligne> _lignes = new List<Ligne>();

        public DocVentilTva(bool modeTtc, int nbDec, decimal prcRemise, decimal prcEscompte)
        {
            _modeTtc = modeTtc;
            _nbDec = nbDec;
            _prcRemise = prcRemise;
            _prcEscompte = prcEscompte;
        }

        public IList<Ligne> Lignes { get { return _lignes.AsReadOnly(); } }

        public decimal TotalBrut { get; private set; }
        public decimal TotalRemiseArt { get; private set; }
        public decimal TotalRemiseGlo { get; private set; }
        public decimal TotalEscompte { get; private set; }
        public decimal TotalTaxes { get; private set; }
        public decimal TotalNet { get; private set; }
        public decimal TotalTva { get; private set; }
        public decimal TotalTvac { get; private set; }

        /// <summary>Adds a document line: its gross amount and its net amount after line discounts.</summary>
        public void Add(Tva tva, decimal brut, decimal net)
        {
            var ligne = GetLigne(tva);
            ligne.Brut += brut;
            ligne.Net += net;
        }

        /// <summary>Adds a fee (carriage, administration); fees take no discount.</summary>
        public void AddFrais(Tva tva, decimal montant)
        {
            if (montant != 0)
                GetLigne(tva).Frais += montant;
        }

        /// <summary>Adds an amount to the VAT base of a code after Calculate, and updates the totals.</summary>
        public void PostAddBaseTva(Tva tva, decimal montant)
        {
            if (montant == 0)
                return;
            GetLigne(tva).PostBase += montant;
            Calculate();
        }

        public void Calculate()
        {
            TotalBrut = TotalRemiseArt = TotalRemiseGlo = TotalEscompte = TotalTaxes = TotalNet = TotalTva = TotalTvac = 0;
            foreach (var ligne in _lignes)
            {
                decimal remiseGlo = (ligne.Net * _prcRemise / 100).StdRound(_nbDec);
                decimal escompte = ((ligne.Net - remiseGlo) * _prcEscompte / 100).StdRound(_nbDec);
                decimal montant = ligne.Net - remiseGlo - escompte + ligne.Frais + ligne.PostBase;

                if (_modeTtc)
                {
                    ligne.Base = (montant * 100 / (100 + ligne.Taux)).StdRound(_nbDec);
                    ligne.MontantTva = montant - ligne.Base;
                }
                else
                {
                    ligne.Base = montant.StdRound(_nbDec);
                    ligne.MontantTva = (ligne.Base * ligne.Taux / 100).StdRound(_nbDec);
                }

                TotalBrut += ligne.Brut;
                TotalRemiseArt += ligne.Brut - ligne.Net;
                TotalRemiseGlo += remiseGlo;
                TotalEscompte += escompte;
                TotalTaxes += ligne.Frais;
                TotalNet += ligne.Base;
                TotalTva += ligne.MontantTva;
                TotalTvac += ligne.Tvac;
            }
        }

        private Ligne GetLigne(Tva tva)
        {
            var ligne = _lignes.FirstOrDefault(l => object.Equals(l.Tva, tva));
            if (ligne == null)
            {
                ligne = new Ligne { Tva = tva };
                _lignes.Add(ligne);
            }
            return ligne;
        }
    }
}
