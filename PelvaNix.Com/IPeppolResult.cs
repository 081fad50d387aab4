/*
 * COM view of a sent or fetched document: a success flag, error text, the document id as text, and
 * its PeppolDocStatus.
 */
using System.Runtime.InteropServices;

namespace PelvaNix.Com {
  [Guid("CFB1FCB4-8634-4189-A1B6-A91B2857480B")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComVisible(true)]
  public interface IPeppolResult {

    [DispId(1)]
    bool Success { get; set; }
    [DispId(2)]
    string ErrorText { get; set; }
    [DispId(3)]
    string Id { get; set; }
    /// <summary>
    /// Besides the service's own status, this can be CliNotFound or DocNotFound when the service
    /// answers 404.
    /// </summary>
    [DispId(4)]
    PeppolDocStatus DocStatus { get; set; }

  }
}
