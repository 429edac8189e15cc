/*
 * Defines camera pixel formats (mono, packed, RGB/YUV and four Bayer orders) and a trigger mode.
 */
namespace Inspector.Controler
{
    public enum PIXEL_FORMAT
    {

        MONO8, MONO10, MONO12, MONO14, MONO10PACKED, MONO12PACKED,
        BAYER_BG8, BAYER_BG10, BAYER_BG12, BAYER_BG10PACKED, BAYER_BG12PACKED,
        BAYER_RG8, BAYER_RG10, BAYER_RG12, BAYER_RG12PACKED, BAYER_RG10PACKED,
        BAYER_GB12PACKED, BAYER_GB10PACKED, BAYER_GB12, BAYER_GB10, BAYER_GB8,
        BAYER_GR10PACKED, BAYER_GR12PACKED, BAYER_GR8, BAYER_GR10, BAYER_GR12,
        BGR8PACKED, RGB8PACKED, YUV422PACKED
    }

    /// <summary>
    /// TRG = Trigger
    /// </summary>
    public enum TRG_MODE
    {
        /// <summary>
        /// NONE is value 0, so an unset TRG_MODE defaults to it.
        /// </summary>
        NONE, SW, HW
    }
}
