/*
 * Strongly typed access to Properties/Resources.resx (the dialog's placeholder logo).
 */
namespace ELdirektUI.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ELdirektUI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap EL1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("EL1"); }
        }
    }
}
