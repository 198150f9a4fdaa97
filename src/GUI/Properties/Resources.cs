/*
 * Loads images embedded in this assembly under the base name GUI.Properties.Resources. It uses one
 * ResourceManager, created on the first lookup and reused for every later one. Each property
 * passes its fixed key to that manager and casts the object it finds to Bitmap.
 */
namespace GUI.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Resources.resx (the draw tool buttons of MainPage),
    /// in the shape the resource designer generates: keys that are no valid C# names get a
    /// leading underscore.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built only on the first call. Its base name must equal the
                // embedded resource's full name, or every image lookup fails.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("GUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// ResourceManager.GetObject gives null for a key that is not in the resources, and casting
        /// null to Bitmap gives null rather than throwing. Callers therefore get null for a key
        /// that is missing or misspelt.
        /// </summary>
        internal static System.Drawing.Bitmap _14_insertknots
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("14_insertknots"); }
        }

        internal static System.Drawing.Bitmap _14_select
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("14_select"); }
        }

        internal static System.Drawing.Bitmap _goto
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goto"); }
        }

        internal static System.Drawing.Bitmap Arc2P
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Arc2P"); }
        }

        internal static System.Drawing.Bitmap ArcCR
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ArcCR"); }
        }

        internal static System.Drawing.Bitmap Dot
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Dot"); }
        }

        internal static System.Drawing.Bitmap Ellipse
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Ellipse"); }
        }

        internal static System.Drawing.Bitmap Polygon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Polygon"); }
        }

        internal static System.Drawing.Bitmap Rectangle
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Rectangle"); }
        }

        internal static System.Drawing.Bitmap Spline
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Spline"); }
        }

        internal static System.Drawing.Bitmap ZigZag
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ZigZag"); }
        }
    }
}
