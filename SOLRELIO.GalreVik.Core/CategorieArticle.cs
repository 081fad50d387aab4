/*
 * Models an article category as a node in a tree: each instance points to its parent and holds a
 * list of child categories, plus labels and descriptions in four languages, a prefix, an optional
 * surface, an image and a disabled flag. Every property writes through SetProperty from the base
 * class. Libelle picks the label that matches a language code. FullName walks up the Parent chain,
 * calling Libelle at each level, to build a slash-separated path from the root down to this
 * category.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public class CategorieArticle : SoftDeletableBase
    {
        #region Binding Property

        /// <summary>
        /// Parent reference; null marks a root category. The parent chain must end, because
        /// FullName recurses through it with no guard against cycles.
        /// </summary>
        private CategorieArticle _parent;
        /// <summary>
        /// Catégorie parente
        /// </summary>
        public virtual CategorieArticle Parent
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

        private string _prefix;
        public virtual string Prefix
        {
            get { return _prefix; }
            set
            {
                SetProperty(ref _prefix, value, "Prefix");
            }
        }

        private decimal? _surface;
        public virtual decimal? Surface
        {
            get { return _surface; }
            set
            {
                SetProperty(ref _surface, value, "Surface");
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

        private Image _image;
        public virtual Image Image
        {
            get { return _image; }
            set
            {
                SetProperty(ref _image, value, "Image");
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
        /// Child list, created empty by the constructor and replaceable only from derived types.
        /// Nothing here keeps it in step with Parent: adding a child does not set its Parent, and
        /// setting Parent does not add to this list.
        /// </summary>
        private IList<CategorieArticle> _sousCategories;
        public virtual IList<CategorieArticle> SousCategories
        {
            get { return _sousCategories; }
            protected set
            {
                SetProperty(ref _sousCategories, value, "SousCategories");
            }
        }

        #endregion

        #region Constructeurs

        public CategorieArticle()
            :base()
        {
            // Because the list starts empty, SousCategories is not null on a new instance and
            // callers can add children straight away.
            this._sousCategories = new List<CategorieArticle>();
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Retourne le libellé de la catégorie dans une langue particulière
        /// </summary>
        public virtual string Libelle(string codeLangue)
        {
            // The match is exact and case-sensitive, on "FR", "UK", "NL" and "DE" only, so "fr",
            // "EN" or null fall to the default and yield null. A matching code can still return
            // null if that label was never set.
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
		
        /// <summary>
        /// Retourne le nom complet de la categorie incluant le libelle des categories parentes séparé des / et dans la langue passée en paramètre
        /// </summary>
        /// <param name="codeLangue">Code langue</param>
        public virtual string FullName(string codeLangue)
        {
            // Recursion builds the path from the root down: with a root labelled "Meubles" and
            // this category labelled "Chaises", FullName("FR") gives "Meubles/Chaises".
            // string.Format writes a null label as an empty string, so an unknown code on a
            // two-level tree yields "/", while on a root it returns null.
            if (Parent != null)
                return string.Format("{0}/{1}", Parent.FullName(codeLangue), Libelle(codeLangue));
            else
                return Libelle(codeLangue);
        }
        #endregion
    }
}
