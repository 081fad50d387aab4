namespace ValraFen
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Result of a VAT number check. The fields are filled by Get. The dual COM interface takes its
	/// vtable layout from member order, so reordering or inserting members breaks compiled clients.
	/// </summary>
	[ComVisible(true)]
	[Guid("C0530E97-4E4E-4150-AF9A-E5F185112792")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IVatOnline
	{
		[DispId(30)]
		string Country { get; }

		[DispId(31)]
		string VatNumber { get; }

		[DispId(32)]
		string Name { get; }

		[DispId(33)]
		string Address { get; }

		[DispId(34)]
		string ZipCode { get; }

		[DispId(35)]
		string City { get; }

		[DispId(36)]
		bool IsValid { get; }

		/// <summary>
		/// Returns the same value as IsValid after the lookup.
		/// </summary>
		[DispId(37)]
		bool Get(string country, string vatNumber);
	}
}
