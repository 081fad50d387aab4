/*
 * Contract for adding documents, committing them and sending with subject and body; disposable.
 */
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Extensions
{
    public interface IEdiSender : System.IDisposable
    {
        void AddDoc(Document document);
        void Commit();
        void Send(string subject, string body);
    }
}
