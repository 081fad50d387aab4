/*
 * A List of IStockInfo that COM callers fill through Get. Get wraps each item returned for the
 * given reference, URL and credentials in a StockInfo.
 */
namespace ValraFen
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	using BC = global::ValraFen.BC;

	[ComVisible(true)]
	[Guid("E9B7A56E-D7C9-46B3-BA0E-BDBCB56D9D95")]
	[ProgId("ValraFen.StockInfoList")]
	[ClassInterface(ClassInterfaceType.None)]
	public class StockInfoList : List<IStockInfo>, IStockInfoList
	{
		public void Get(string refArticle, string url, string userName, string password)
		{
			// Appends without clearing, so calling Get twice keeps the earlier results.
			foreach (var info in BC.StockInfoList.Get(refArticle, url, userName, password))
				this.Add(StockInfo.Get(info));
		}
	}
}
