/*
 * Read-only COM view of one record made of two strings, an int and three double quantities.
 */
namespace ValraFen
{
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	[Guid("9BC83219-BC4A-4F61-9E25-90364C9096AA")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IStockInfo
	{
		string RefArticle { get; }

		string Libelle { get; }

		int DelaiLivFou { get; }

		double QuStock { get; }

		double QuCdeCli { get; }

		double QuCdeFou { get; }
	}
}
