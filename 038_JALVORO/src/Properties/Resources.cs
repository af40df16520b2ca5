// The view's resources (JALVORO.View.Properties.Resources.resources beside this file): the text
// NEW_DB_AVAILABLE and the images Synchronize and Stop (blank placeholders).
namespace JALVORO.View.Properties
{
    /// <summary>
    /// Typed access to the view's resources; every property reads through the one ResourceManager
    /// below.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Created on first use of ResourceManager and reused after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("JALVORO.View.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetString gives null when no entry of this name exists.
        /// </summary>
        internal static string NEW_DB_AVAILABLE => ResourceManager.GetString("NEW_DB_AVAILABLE");

        /// <summary>
        /// A missing entry gives null; an entry that is not a Bitmap makes the cast throw.
        /// </summary>
        internal static global::System.Drawing.Bitmap Synchronize => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Synchronize");

        internal static global::System.Drawing.Bitmap Stop => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Stop");
    }
}
