/*
 * Connection settings that PeppolClient.Open reads once. SupplierId must hold Guid text.
 */
using System;

namespace PelvaNix.Com {
  public interface IPeppolSettings {

    string AuthBaseUri { get; set; }
    string FlowBaseUri { get; set; }
    int TimeoutSeconds { get; set; }
    string ApplicationId { get; set; }
    string AuthAccessKey { get; set; }
    string SupplierId { get; set; }

  }
}
