/*
 * Dual COM interface for a list of mail addresses. AddressesString reads and replaces the whole
 * list as one text, while DisplayAddressesString is read-only. DispIds 0 and -4 give
 * default-member indexing and For Each support.
 */
namespace ValraFen
{
	using System.Collections;
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	[Guid("2A57F717-CB25-4FA3-912B-20186BC11D84")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IMailAddressCollection
	{
		[DispId(0)]
		IMailAddress this[int index] { get; }

		[DispId(1)]
		int Count { get; }

		[DispId(2)]
		string AddressesString { get; set; }

		[DispId(3)]
		string DisplayAddressesString { get; }

		[DispId(4)]
		void Add(string address, string displayName);

		[DispId(5)]
		void Remove(int index);

		[DispId(6)]
		void Clear();

		[DispId(-4)]
		IEnumerator GetEnumerator();
	}
}
