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
        /// <summary>
        /// The library's name and version, read from its assembly
        /// </summary>
        internal static string Version
        {
            // Gives the assembly name and its four-part version separated by one space. The About
            // property of every component returns this.
            get { var assembly = typeof(Device).Assembly.GetName(); return assembly.Name + " " + assembly.Version; }
        }

        ///<summary>
        /// Returns the version info.
        ///</summary>
        [DescriptionAttribute("Version info")]
        [CategoryAttribute("Velrara Terminals")]
        public string About { get { return Version; } }

        /// <summary>
        /// Makes the device to add a pc card
        /// </summary>
        public void PcCardEmulateInsertion(uint slot) { Terminal.PcCards |= 1u << (int)slot; }
        /// <summary>
        /// Makes the device to remove a pc card
        /// </summary>
        public void PcCardEmulateExtraction(uint slot) { Terminal.PcCards &= ~(1u << (int)slot); }
    }
}
