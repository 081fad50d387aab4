using System.Runtime.InteropServices;

namespace ValraFen {
  /// <summary>
  /// Interface esposta di VatOnline
  /// </summary>
  [Guid("42666F1F-5D48-47CF-94D7-6147B5B60DC9"),
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsDual)
   ]
  public interface IVatOnline {
    #region properties
    /// <summary>
    /// The dual COM interface takes its vtable layout from member order, so reordering or inserting
    /// members breaks compiled clients.
    /// </summary>
    string Country { get; }
    string VatNumber { get; }
    string Name { get; }
    string Address { get; }
    string ZipCode { get; }
    string City { get; }
    bool IsValid { get; }
    #endregion
    #region methods
    bool Get(string country, string vatNumber);
    #endregion
  }
}
