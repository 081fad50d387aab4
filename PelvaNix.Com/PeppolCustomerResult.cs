/*
 * COM-creatable result of CheckCustomer, filled from the service reply by PeppolClient.
 */
using System;
using System.Runtime.InteropServices;

namespace PelvaNix.Com {
  [Guid("2152AD0D-6338-40E3-AA95-4CC06CBA4CDE")]
  [ProgId("PelvaNix.Com.PeppolCustomerResult")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  public class PeppolCustomerResult: IPeppolCustomerResult {
    public bool Success { get; set; }
    public string ErrorText { get; set; }
    public string RequestId { get; set; }
    /// <summary>
    /// Holds the HTTP status code's name, such as NotFound. It is not declared on
    /// IPeppolCustomerResult, so callers bound to that interface cannot reach it.
    /// </summary>
    public string Status { get; set; }
    public string CustomerId { get; set; }
    public string CustomerReference { get; set; }
  }
}
