/*
 * COM view of a customer reachability check: a success flag and error text, plus the request id
 * and the customer id and reference returned by the service.
 */
using System.Runtime.InteropServices;

namespace PelvaNix.Com {
  [Guid("E25AB38A-C96D-4289-9D81-ABBACC30FB5C")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComVisible(true)]
  public interface IPeppolCustomerResult {
    [DispId(1)]
    bool Success { get; set; }
    [DispId(2)]
    string ErrorText { get; set; }
    [DispId(3)]
    string RequestId { get; set; }
    [DispId(4)]
    string CustomerId { get; set; }
    [DispId(5)]
    string CustomerReference { get; set; }

  }
}
