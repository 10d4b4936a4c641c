using System;
using System.ComponentModel;
using Microsoft.CompactFramework.Design;

namespace velrara.device
{
    /// <summary>
    /// Provides methods and properties for device management.
    /// </summary>
    [DesktopCompatible(true)]
    public class Device : System.ComponentModel.Component
    {
        ///<summary>
        /// Returns the version info.
        ///</summary>
        [DescriptionAttribute("Version info")]
        [CategoryAttribute("Velrara Terminals")]
        public string About { get; }

        /// <summary>
        /// Makes the device to add a pc card
        /// </summary>
        public void PcCardEmulateInsertion(uint f) { }
        /// <summary>
        /// Makes the device to remove a pc card
        /// </summary>
        public void PcCardEmulateExtraction(uint f) { }
    }
}
