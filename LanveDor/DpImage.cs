/*
 * Wraps an ImageManager for COM callers. Load or FromBytes builds the image, and the other members
 * read, edit or encode it. The Save methods encode the image and write the bytes to disk. Every
 * member except those two dereferences _image, so one of them must run first. Colors cross the
 * boundary as packed ints through DpColorEx.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using LanveDor.Graphics;

namespace LanveDor
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("LanveDor.DpImage")]
    [Guid("DC66F48B-27ED-4D2F-A8D7-4C2464D8F754")]
    public class DpImage : IDpImage
    {
        /// <summary>
        /// Replaced whole on each Load or FromBytes, and unset until the first of them.
        /// </summary>
        ImageManager _image;

        public int Width
        {
            get { return _image.InnerImage.Width; }
        }

        public int Height
        {
            get { return _image.InnerImage.Height; }
        }

        public float HorizontalResolution
        {
            get { return _image.InnerImage.HorizontalResolution; }
        }

        public float VerticalResolution
        {
            get { return _image.InnerImage.VerticalResolution; }
        }

        public int BackColor
        {
            get { return _image.BackColor.ToVbColor(); }
            // Example: 0x0000FF sets pure red, since DpColorEx reads red from the low byte.
            set { _image.BackColor = DpColorEx.FromVbColor(value); }
        }

        public void Load(string file)
        {
            _image = new ImageManager(file);
        }

        /// <summary>
        /// ref matches the IDpImage signature; the caller's array is not reassigned here.
        /// </summary>
        public void FromBytes(ref byte[] image)
        {
            if (image == null)
                throw new System.ArgumentNullException("image");

            _image = new ImageManager(image);
        }

        public void SetResolution(float xDpi, float yDpi)
        {
            _image.SetResolution(xDpi, yDpi);
        }

        public void ClearTransparency()
        {
            _image.ClearTransparency();
        }

        public void Resize(int maxWidth, int maxHeight, bool onlyResizeIfLarger)
        {
            // Resize always keeps transparency by passing false; ResizeEx lets the caller choose.
            _image.Resize(maxWidth, maxHeight, onlyResizeIfLarger, false);
        }

        public void ResizeEx(int maxWidth, int maxHeight, bool onlyResizeIfLarger, bool clearTransparency)
        {
            _image.Resize(maxWidth, maxHeight, onlyResizeIfLarger, clearTransparency);
        }

        public void CropCenter(int width, int height)
        {
            _image.CropCenter(width, height);
        }

        public byte[] ToJpgArray()
        {
            return _image.ToArray(ImageFormat.Jpeg);
        }

        public byte[] ToBmpArray()
        {
            return _image.ToArray(ImageFormat.Bmp);
        }

        public byte[] ToPngArray()
        {
            return _image.ToArray(ImageFormat.Png);
        }

        public void SaveToJpg(string file)
        {
            // Encodes before writing, so an encoding failure leaves the file untouched;
            // WriteAllBytes overwrites any existing file.
            File.WriteAllBytes(file, ToJpgArray());
        }

        public void SaveToPng(string file)
        {
            File.WriteAllBytes(file, ToPngArray());
        }

        public void SaveToBmp(string file)
        {
            File.WriteAllBytes(file, ToBmpArray());
        }
    }
}
