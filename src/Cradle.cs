using System;
using System.ComponentModel;
using Microsoft.CompactFramework.Design;

namespace velrara.device
{
    /// <summary>
    /// Manages the cradle
    /// </summary>
    [DesktopCompatible(true)]
    public class Cradle : System.ComponentModel.Component
    {

        /// <summary>
        /// Version info
        /// </summary>
        [DescriptionAttribute("Version info")]
        [CategoryAttribute("Velrara Terminals")]
        public string About { get; }
        /// <summary>
        /// Can be or not Enabled
        /// </summary>
        [CategoryAttribute("Velrara Terminals")]
        [DescriptionAttribute("Cradle enabling")]
        public bool Enabled { set { } }

        [DescriptionAttribute("Occurs when the terminal is inserted in the cradle")]
        [CategoryAttribute("Velrara Terminals")]
        public event System.EventHandler OnCradleEnter
        {
            [DescriptionAttribute("Occurs when the terminal is inserted in the cradle")]
            [CategoryAttribute("Velrara Terminals")]
            add { }
            [DescriptionAttribute("Occurs when the terminal is inserted in the cradle")]
            [CategoryAttribute("Velrara Terminals")]
            remove { }
        }

        [DescriptionAttribute("Occurs when the terminal is extracted from the cradle")]
        [CategoryAttribute("Velrara Terminals")]
        public event System.EventHandler OnCradleExit
        {
            [DescriptionAttribute("Occurs when the terminal is extracted from the cradle")]
            [CategoryAttribute("Velrara Terminals")]
            add { }
            [DescriptionAttribute("Occurs when the terminal is extracted from the cradle")]
            [CategoryAttribute("Velrara Terminals")]
            remove { }
        }
    }
}
