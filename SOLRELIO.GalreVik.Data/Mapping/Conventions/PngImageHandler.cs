/*
 * Supplies PNG as the image format to the ImageHandler base.
 */
using System.Drawing.Imaging;

namespace SOLRELIO.GalreVik.Data.Mapping.Conventions
{
    public class PngImageHandler : ImageHandler
    {
        protected override ImageFormat Format => ImageFormat.Png;
    }
}
