/*
 * Selects one of two FTP sending modes: Replace or Append.
 */
namespace SOLRELIO.GalreVik.Extensions
{
    public enum FtpSendingMethod
    {
        Replace,
        Append
    }
}
