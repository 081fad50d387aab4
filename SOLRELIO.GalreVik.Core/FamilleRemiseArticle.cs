/*
 * Models a discount family for articles as a tree node: it points to a parent family and holds a
 * list of sub-families, with labels and descriptions in four languages and a disabled flag. Every
 * property writes through SetProperty from the base class. Libelle picks the label for a language
 * code, and FullName climbs the Parent chain to build a slash-separated path.
 */
using System;
using System.Collections.Generic;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public class FamilleRemiseArticle : SoftDeletableBase
    {
        #region Binding Property

        /// <summary>
        /// Parent reference; either null or a parent whose Id equals Guid.Empty ends the path that
        /// FullName builds.
        /// </summary>
        private FamilleRemiseArticle _parent;
        /// <summary>
        /// Famille de remise parente
        /// </summary>
        public virtual FamilleRemiseArticle Parent
        {
            get { return _parent; }
            set
            {
                SetProperty(ref _parent, value, "Parent");
            }
        }

        private string _libelleFR;
        public virtual string LibelleFR
        {
            get { return _libelleFR; }
            set
            {
                SetProperty(ref _libelleFR, value, "LibelleFR");
            }
        }

        private string _libelleUK;
        public virtual string LibelleUK
        {
            get { return _libelleUK; }
            set
            {
                SetProperty(ref _libelleUK, value, "LibelleUK");
            }
        }

        private string _libelleNL;
        public virtual string LibelleNL
        {
            get { return _libelleNL; }
            set
            {
                SetProperty(ref _libelleNL, value, "LibelleNL");
            }
        }

        private string _libelleDE;
        public virtual string LibelleDE
        {
            get { return _libelleDE; }
            set
            {
                SetProperty(ref _libelleDE, value, "LibelleDE");
            }
        }

        private string _descriptionFR;
        public virtual string DescriptionFR
        {
            get { return _descriptionFR; }
            set
            {
                SetProperty(ref _descriptionFR, value, "DescriptionFR");
            }
        }

        private string _descriptionUK;
        public virtual string DescriptionUK
        {
            get { return _descriptionUK; }
            set
            {
                SetProperty(ref _descriptionUK, value, "DescriptionUK");
            }
        }

        private string _descriptionNL;
        public virtual string DescriptionNL
        {
            get { return _descriptionNL; }
            set
            {
                SetProperty(ref _descriptionNL, value, "DescriptionNL");
            }
        }

        private string _descriptionDE;
        public virtual string DescriptionDE
        {
            get { return _descriptionDE; }
            set
            {
                SetProperty(ref _descriptionDE, value, "DescriptionDE");
            }
        }

        private bool _disabled;
        public virtual bool Disabled
        {
            get { return _disabled; }
            set
            {
                SetProperty(ref _disabled, value, "Disabled");
            }
        }

        /// <summary>
        /// Sub-family list, created empty by the constructor and settable only from derived types.
        /// Adding to it does not set the child's Parent, and setting Parent does not add to the
        /// parent's list.
        /// </summary>
        private IList<FamilleRemiseArticle> _sousFamilles;
        public virtual IList<FamilleRemiseArticle> SousFamilles
        {
            get { return _sousFamilles; }
            protected set
            {
                SetProperty(ref _sousFamilles, value, "SousFamilles");
            }
        }


        #endregion

        #region Constructeurs

        public FamilleRemiseArticle()
            :base()
        {
            this._sousFamilles = new List<FamilleRemiseArticle>();
        }
        #endregion

        #region Méthodes
		
        /// <summary>
        /// Retourne le nom complet de la famille incluant le libelle des familles parentes séparé des / et dans la langue passée en paramètre
        /// </summary>
        /// <param name="codeLangue">Code langue</param>
        public virtual string FullName(string codeLangue)
        {
            // Unlike a plain null test, this check also stops at a parent whose Id is Guid.Empty,
            // which leaves out that parent's label and all of its ancestors: in a chain
            // Root/Mid/Leaf where Mid has an empty Id, the result is just "Leaf". A null label is
            // written as an empty string in the joined path. The chain must not loop, because the
            // recursion has no guard.
            if (Parent != null && Parent.Id != Guid.Empty)
                return string.Format("{0}/{1}", Parent.FullName(codeLangue), Libelle(codeLangue));
            else
                return Libelle(codeLangue);
        }
        #endregion

        #region Fonctions spécifiques

        /// <summary>
        /// Retourne le libellé de la famille dans une langue particulière
        /// </summary>
        public virtual string Libelle(string codeLangue)
        {
            // Exact, case-sensitive match on "FR", "UK", "NL" or "DE". Any other code, including
            // null or lower case, returns null, as does a matching code whose label is unset.
            switch (codeLangue)
            {
                case "FR":
                    return LibelleFR;
                case "UK":
                    return LibelleUK;
                case "NL":
                    return LibelleNL;
                case "DE":
                    return LibelleDE;
                default:
                    return null;
            }
        }
        #endregion
    }
}
