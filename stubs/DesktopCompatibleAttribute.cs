// Stands in for the Compact Framework designer's attribute, which no package serves.
using System;

namespace Microsoft.CompactFramework.Design
{
    /// <summary>
    /// Marks a component as usable on the desktop
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesktopCompatibleAttribute : Attribute
    {
        /// <summary>
        /// Marks the component as desktop compatible or not
        /// </summary>
        public DesktopCompatibleAttribute(bool f) { }
    }
}
