using System;
using System.Collections.Generic;
using SOLRELIO.Special;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>Audit values that the data layer fills on save.</summary>
    public interface IAuditable
    {
        DateTime CreatedOn { get; }
        Guid? CreatedBy { get; }
        Guid? Owner { get; }
        DateTime ModifiedOn { get; }
        Guid? ModifiedBy { get; }

        void SetAuditValues(bool isNew, Guid? idUtilisateur);
    }

    /// <summary>An entity with a bar code, which the data layer generates on save when empty.</summary>
    public interface IHasCodeBar
    {
        EAN13 CodeBar { get; set; }
    }

    /// <summary>Access to the registered dossiers and their sessions.</summary>
    public interface IDataService
    {
        string CurrentConnectionString { get; }
        string[] GetRegistredDossiers();
        Pos[] GetPosList(string dossierName);
        IDataStatefullSession OpenSession(string name, Guid? idUtilisateur);
    }

    /// <summary>A session that tracks the entities it loads.</summary>
    public interface IDataStatefullSession : IDataSession
    {
        bool IsDirty { get; }
        void Clear();
        void Flush();
        void SaveOrUpdate(object entity);
        void Load(object entity, object id);
        void Unload(object entity);
    }

    /// <summary>A session without a first-level cache.</summary>
    public interface IDataStatelessSession : IDataSession
    {
    }
}

namespace SOLRELIO.GalreVik.Core.Repositories
{
    public interface IRepository
    {
    }

    public interface IBitemRepository<T> : IRepository where T : class, IBitem
    {
        T Get(Guid id);
        IList<T> GetList();
    }
}
