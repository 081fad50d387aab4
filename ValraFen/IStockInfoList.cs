/*
 * COM list of IStockInfo entries whose Get fills it from a reference, a URL and credentials.
 */
namespace ValraFen
{
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	[Guid("9717B244-FFBB-4DF5-85AE-6E0AD22CA1AE")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IStockInfoList : IList<IStockInfo>
	{
		void Get(string refArticle, string url, string userName, string password);
	}
}
