/*
 * Plain holder of IPeppolSettings values to pass to PeppolClient.Open. It does no validation, so
 * SupplierId is checked only when Open parses it as a Guid.
 */
using System;

namespace PelvaNix.Com {
  public class PeppolSettings : IPeppolSettings {

    public string AuthBaseUri { get; set; }
    public string FlowBaseUri { get; set; }
    public int   TimeoutSeconds { get; set; }
    public string ApplicationId { get; set; }
    public string AuthAccessKey { get; set; }
    public string SupplierId { get; set; }

  }
}
