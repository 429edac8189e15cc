/*
 * Declares the mono-versus-Bayer color choice and a black-or-white selector.
 */
namespace ImageProcess
{
    public enum ColorOption { Mono, Bayer };
    public enum BlackOrWhite { Black, White };
}
