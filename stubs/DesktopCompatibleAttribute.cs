// Stands in for the Compact Framework designer's attribute, which no package serves.
namespace Microsoft.CompactFramework.Design
{
    /// <summary>
    /// Marks a component as usable on the desktop
    /// </summary>
    public sealed class DesktopCompatibleAttribute : System.Attribute
    {
        /// <summary>
        /// Marks the component as desktop compatible or not
        /// </summary>
        public DesktopCompatibleAttribute(bool compatible) { }
    }
}
