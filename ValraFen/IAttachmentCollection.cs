/*
 * Dual COM interface for the attachment list. DispId 0 makes the indexer the default member, and
 * DispId -4 lets scripting clients walk the list with For Each.
 */
namespace ValraFen
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	[Guid("ABAEB1E4-F7C3-4CEF-B6AF-1A373D2A4182")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAttachmentCollection
	{
		[DispId(0)]
		string this[int index] { get; }

		[DispId(1)]
		int Count { get; }

		[DispId(2)]
		void Add(string filePath);

		[DispId(3)]
		void Remove(int index);

		[DispId(4)]
		void Clear();

		[DispId(-4)]
		IEnumerator GetEnumerator();
	}
}
