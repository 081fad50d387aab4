/*
 * Logic-free data holder for a Peppol supplier result that COM clients can use: success flag,
 * error text, request id and status, supplier identity fields, and whether the supplier is a
 * Peppol receiver.
 */
using PelvaNix;
using System.Runtime.InteropServices;

namespace PelvaNix.Com
{
    /// <summary>
    /// COM clients find this class through this fixed Guid and ProgId, so changing either one
    /// breaks callers that are already registered.
    /// </summary>
    [Guid("A1F245FD-80CA-49D1-8813-6EB539A1E228")]
    [ProgId("PelvaNix.Com.PeppolSupplierResult")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PeppolSupplierResult : IPeppolSupplierResult
    {
        public bool Success { get; set; }
        public string ErrorText { get; set; }
        public string RequestId { get; set; }
        public string Status { get; set; }
        public string SupplierId { get; set; }
        public string VatNumber { get; set; }
        public string EnterpriseNumber { get; set; }
        public string Names { get; set; }
        public bool IsPeppolReceiver { get; set; }
    }
}
