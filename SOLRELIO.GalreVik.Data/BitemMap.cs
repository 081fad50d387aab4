using System;
using FluentNHibernate;
using FluentNHibernate.Mapping;
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Base map of the entities: a Guid key (GuidComb, Guid.Empty while new, as Bitem.IsNew reads
    /// it) and the audit columns that DataInterceptor fills.
    /// </summary>
    public abstract class BitemMap<T> : ClassMap<T> where T : Bitem
    {
        public const int REFART_LENGTH = 40;
        public const int REFARTFOU_LENGTH = 40;
        public const int REFARTFAB_LENGTH = 40;

        /// <summary>For a map that declares its own key.</summary>
        protected BitemMap()
        {
        }

        protected BitemMap(string idColumn)
        {
            Id(x => x.Id, idColumn).GeneratedBy.GuidComb().UnsavedValue(Guid.Empty.ToString());
        }

        /// <summary>
        /// Maps the audit columns under the names DataInterceptor matches; call it last.
        /// </summary>
        protected virtual void MapPostFields()
        {
            if (!typeof(IAuditable).IsAssignableFrom(typeof(T)))
                return;
            Map(Reveal.Member<T>("CreatedOn"));
            Map(Reveal.Member<T>("CreatedBy"));
            Map(Reveal.Member<T>("ModifiedOn"));
            Map(Reveal.Member<T>("ModifiedBy"));
            Map(Reveal.Member<T>("Owner"));
        }
    }

    /// <summary>Adds the soft-deletion columns to the audit columns.</summary>
    public abstract class SoftDeletableBaseMap<T> : BitemMap<T> where T : SoftDeletableBase
    {
        protected SoftDeletableBaseMap(string idColumn) : base(idColumn)
        {
        }

        protected override void MapPostFields()
        {
            base.MapPostFields();
            Map(x => x.Deleted);
            Map(x => x.DeletedOn);
            Map(x => x.DeletedBy);
        }
    }

    /// <summary>
    /// Lines of the discount tables (client and supplier), in one table; each subclass maps its
    /// own Remise and FamRemTiers.
    /// </summary>
    public abstract class RemiseItemMap<T> : BitemMap<T> where T : RemiseItem
    {
        protected RemiseItemMap() : base("IdRemiseItem")
        {
            Table("RemisesItems");
            Map(x => x.NumLig);
            References(x => x.Tiers, "IdTiers");
            References(x => x.FamRemArticle, "IdFamRemArticles");
            References(x => x.Article, "IdArticle");
            Map(x => x.QuParUnite);
            Map(x => x.QuMin);
            Map(x => x.FormulePU).Length(255);
            Map(x => x.FormulesTtc);
            Map(x => x.PrcRemise);
            Map(x => x.DateDeb);
            Map(x => x.DateFin);
            MapPostFields();
        }
    }
}
