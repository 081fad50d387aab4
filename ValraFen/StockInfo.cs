/*
 * Read-only COM copy of one source record. The constructor reads the fields once, so later changes
 * to the source do not show here. Get is a plain factory over that constructor.
 */
namespace ValraFen
{
	using System;
	using System.Runtime.InteropServices;

	using BC = global::ValraFen.BC;

	[ComVisible(true)]
	[Guid("595E4B2B-75CB-43F7-9944-50A1FE4E0303")]
	[ProgId("ValraFen.StockInfo")]
	[ClassInterface(ClassInterfaceType.None)]
	public class StockInfo : IStockInfo
	{
		public string RefArticle { get; private set; }

		public string Libelle { get; private set; }

		public int DelaiLivFou { get; private set; }

		public double QuStock { get; private set; }

		public double QuCdeCli { get; private set; }

		public double QuCdeFou { get; private set; }

		internal static StockInfo Get(BC.StockInfo info)
		{
			return new StockInfo(info);
		}

		internal StockInfo(BC.StockInfo info)
		{
			this.RefArticle = info.RefArticle;
			this.Libelle = info.Libelle;
			// Each quantity is cast to double to match the types the COM interface exposes.
			this.QuStock = (double)info.QuStock;
			this.QuCdeCli = (double)info.QuCdeCli;
			this.QuCdeFou = (double)info.QuCdeFou;
		}
	}
}
