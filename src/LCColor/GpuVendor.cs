/*
 * Lists graphics adapter vendors, with Unknown as the default zero value.
 */
namespace LCColor
{
    // ---------------------------------------------------------------- GPU & cores

    internal enum GpuVendor
    {
        Unknown,
        Nvidia,
        Amd,
        Intel,
    }
}
