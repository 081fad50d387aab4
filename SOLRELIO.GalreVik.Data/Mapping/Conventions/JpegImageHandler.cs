/*
 * Supplies JPEG as the image format to the ImageHandler base.
 */
using System.Drawing.Imaging;

namespace SOLRELIO.GalreVik.Data.Mapping.Conventions
{
    public class JpegImageHandler : ImageHandler
    {
        protected override ImageFormat Format => ImageFormat.Jpeg;
    }
}
