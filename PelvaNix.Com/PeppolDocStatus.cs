/*
 * Document states reported to COM callers, with implicit values 0 to 8. PeppolClient casts the
 * service status into this enum by number.
 */
using System;
using System.Runtime.InteropServices;

namespace PelvaNix.Com {
  [Guid("A162FF43-A261-462E-BB37-9A5BB9AFD778")]
  [ComVisible(true)]
  public enum PeppolDocStatus {
    None,
    Created,
    Sending,
    Sent,
    Invalid,
    SendError,
    Undefined,
    CliNotFound,
    DocNotFound
  }
}
