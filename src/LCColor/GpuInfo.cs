/*
 * Describes a GPU by name and vendor, with the display names attached to it, and maps PnP IDs and
 * vendor values to vendor names.
 */
using System;
using System.Collections.Generic;

namespace LCColor
{
    sealed class GpuInfo
    {
        public string Name;
        public GpuVendor Vendor;
        public readonly List<string> Displays = new List<string>();

        /// <summary>
        /// Case-insensitive substring match on the PnP ID. Null counts as empty, both 1002 and 1022
        /// map to AMD, and anything unmatched gives Unknown.
        /// </summary>
        public static GpuVendor VendorFromId(string pnpId)
        {
            string p = (pnpId ?? "").ToUpperInvariant();
            if (p.Contains("VEN_10DE")) return GpuVendor.Nvidia;
            if (p.Contains("VEN_1002") || p.Contains("VEN_1022")) return GpuVendor.Amd;
            if (p.Contains("VEN_8086")) return GpuVendor.Intel;
            return GpuVendor.Unknown;
        }

        /// <summary>
        /// Unknown and any other unlisted value get the label Outro.
        /// </summary>
        public static string VendorName(GpuVendor v)
        {
            switch (v)
            {
                case GpuVendor.Intel: return "Intel";
                case GpuVendor.Amd: return "AMD";
                case GpuVendor.Nvidia: return "NVIDIA";
                default: return "Outro";
            }
        }
    }
}
