/*
 * Document kind passed through to the service. Invoice is 0 and CreditNote is 1.
 */
using System.Runtime.InteropServices;

namespace PelvaNix.Com {
  [Guid("6D7B20D4-F6A6-4DEE-8F8E-7D93E221E727")]
  [ComVisible(true)]
  public enum PeppolDocType {
    Invoice,
    CreditNote
  }
}
