/*
 * COM contract for the Peppol client, registered under a fixed GUID as an IUnknown interface. Open
 * must receive settings before the four calls that check a customer, send or fetch a document, or
 * look up a supplier.
 */
using System.Runtime.InteropServices;

namespace PelvaNix.Com
{
  [Guid("107DDDCE-1E96-4CCA-AC25-2E3D001A0F9E")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComVisible(true)]
  public interface IPeppolClient {
    [DispId(1)]
    void Open(IPeppolSettings settings);
    [DispId(2)]
    PeppolCustomerResult CheckCustomer(string customerReference, PeppolDocType documentType);
    [DispId(3)]
    PeppolResult SendDocument(PeppolDocType documentType, string filePath);
    [DispId(4)]
    PeppolResult GetDocument(PeppolDocType documentType, string documentId);
    [DispId(5)]
    PeppolSupplierResult GetSupplier(string supplierId);
  }
}
