/*
 * Read-only set of nine nullable decimal prices; any of them may be absent as null.
 */
namespace SOLRELIO.GalreVik.Core
{
    public interface IArtPrix
    {
        decimal? Pa { get; }
        decimal? Dpa { get; }
        decimal? Pmp { get; }
        decimal? Pv1 { get; }
        decimal? Pv2 { get; }
        decimal? Pv3 { get; }
        decimal? Pv4 { get; }
        decimal? Pv5 { get; }
        decimal? Pvm { get; }
    }
}
