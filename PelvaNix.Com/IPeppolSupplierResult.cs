/*
 * COM view of a supplier lookup: a success flag, error text, request id, and the supplier's
 * identifiers, names and receiver flag.
 */
using System.Runtime.InteropServices;

namespace PelvaNix.Com {
  [Guid("C7D399C6-7DB1-49D2-B45A-59D184940ABF")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComVisible(true)]
  public interface IPeppolSupplierResult {
    [DispId(1)]
    bool Success { get; set; }
    [DispId(2)]
    string ErrorText { get; set; }
    [DispId(3)]
    string RequestId { get; set; }
    [DispId(4)]
    string SupplierId { get; set; }
    [DispId(5)]
    string VatNumber { get; set; }
    [DispId(6)]
    string EnterpriseNumber { get; set; }
    /// <summary>
    /// All supplier names joined with "; ", or null when the service returned no content.
    /// </summary>
    [DispId(7)]
    string Names { get; set; }
    [DispId(8)]
    bool IsPeppolReceiver { get; set; }
  }
}
