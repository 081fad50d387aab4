/*
 * Dual COM interface for DpImage. Its DispIds are not grouped by topic, and late-bound callers
 * bind to these numbers. Each id must stay as it is, and an added member takes the next free id,
 * 19.
 */
using System.Runtime.InteropServices;

namespace LanveDor
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("5C2D5E59-86E3-4E0D-85D3-342CD48E6245")]
    public interface IDpImage
    {
        [DispId(1)]
        int Width { get; }

        [DispId(2)]
        int Height { get; }

        [DispId(3)]
        void Load(string file);

        [DispId(4)]
        void Resize(int maxWidth, int maxHeight, bool onlyResizeIfLarger);

        [DispId(5)]
        void CropCenter(int width, int height);

        [DispId(6)]
        byte[] ToJpgArray();

        [DispId(7)]
        void SaveToJpg(string file);

        [DispId(8)]
        float HorizontalResolution { get; }

        [DispId(9)]
        float VerticalResolution { get; }

        [DispId(10)]
        void SetResolution(float xDpi, float yDpi);

        [DispId(11)]
        byte[] ToBmpArray();

        [DispId(12)]
        void SaveToBmp(string file);

        /// <summary>
        /// Exchanged as a packed 0x00BBGGRR int rather than a Color.
        /// </summary>
        [DispId(13)]
        int BackColor { get; set; }

        /// <summary>
        /// Declared ref, so callers pass the array by reference; DpImage rejects null with
        /// ArgumentNullException.
        /// </summary>
        [DispId(14)]
        void FromBytes(ref byte[] image);

        [DispId(15)]
        void ClearTransparency();

        /// <summary>
        /// Resize with an added transparency flag; keeping it separate leaves Resize's signature
        /// and id unchanged for existing callers.
        /// </summary>
        [DispId(16)]
        void ResizeEx(int maxWidth, int maxHeight, bool onlyResizeIfLarger, bool clearTransparency);

        [DispId(17)]
        byte[] ToPngArray();

        [DispId(18)]
        void SaveToPng(string file);
    }
}
