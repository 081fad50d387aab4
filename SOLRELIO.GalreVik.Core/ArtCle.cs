/*
 * Serializable auditable entity pairing an Article with a text key; the public constructor
 * validates both, while protected setters route every change through SetProperty.
 */
using SOLRELIO.GalreVik.Core.Properties;
using System;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public class ArtCle : AuditableBitem
    {
        #region Fields

        private Article _article;
        private string _cleText;

        #endregion

        #region Properties

        public virtual Article Article
        {
            get { return _article; }
            protected set
            {
                SetProperty(ref _article, value, "Article");
            }
        }

        public virtual string CleText
        {
            get { return _cleText; }
            protected set
            {
                SetProperty(ref _cleText, value, "CleText");
            }
        }

        #endregion


        #region Constructor

        public ArtCle(Article article, string cle)
        {
            if (article == null)
                throw new ArgumentNullException("article");
            // An empty key is rejected like a null one, but with ArgumentException rather than
            // ArgumentNullException.
            if (string.IsNullOrEmpty(cle))
                throw new ArgumentException("cle");

            Article = article;
            CleText = cle;
        }


        /// <summary>
        /// Leaves Article and CleText null, skipping the checks the public constructor enforces.
        /// </summary>
        protected ArtCle()
        { }

        #endregion


    }
}
