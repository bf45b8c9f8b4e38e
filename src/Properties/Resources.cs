/*
 * Exposes the program's bitmaps and icons as properties, each reading its object by name from the
 * ContractTray.Properties.Resources resource set through one shared ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace ContractTray.Properties
{
    /// <summary>
    /// The program's images and icons, read from Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager("ContractTray.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// For an unknown name GetObject returns null, and the cast passes that null on to the
        /// caller.
        /// </summary>
        internal static Bitmap ok_contract { get { return (Bitmap)ResourceManager.GetObject("ok_contract"); } }
        internal static Bitmap error_in_row { get { return (Bitmap)ResourceManager.GetObject("error_in_row"); } }
        internal static Bitmap database_test { get { return (Bitmap)ResourceManager.GetObject("database_test"); } }
        internal static Icon ContractTray_Ok { get { return (Icon)ResourceManager.GetObject("ContractTray_Ok"); } }
        internal static Icon ContractTray_Expired { get { return (Icon)ResourceManager.GetObject("ContractTray_Expired"); } }
    }
}
