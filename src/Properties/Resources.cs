/*
 * Typed access to bitmaps embedded in the assembly under the base name
 * JukeDoX.Properties.Resources, such as the play, pause, repeat and shuffle images. One
 * ResourceManager is created lazily on first use and shared by every property. Each property asks
 * it for the resource whose name matches the property and casts the result to Bitmap. All members
 * are static, so callers never need an instance. Adding an image means adding a resx entry and a
 * matching property.
 */
namespace JukeDoX.Properties
{
    /// <summary>
    /// The program's images, read from Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Null until the first access, then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resources' name. If it doesn't, every
                    // lookup fails with MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("JukeDoX.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap ImageBackground
        {
            // GetObject returns null for a name it doesn't find, and the cast passes that null
            // through instead of throwing.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageBackground"); }
        }

        internal static global::System.Drawing.Bitmap ImageBackgroundSmall
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageBackgroundSmall"); }
        }

        internal static global::System.Drawing.Bitmap ImageDelete
        {
            // As with every property here, the string must match the resx entry name exactly.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageDelete"); }
        }

        internal static global::System.Drawing.Bitmap ImageDown
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageDown"); }
        }

        internal static global::System.Drawing.Bitmap ImageMaxDown
        {
            // MaxDown and MaxUp are separate resources from Down and Up, each read by its own
            // name.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageMaxDown"); }
        }

        internal static global::System.Drawing.Bitmap ImageMaxUp
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageMaxUp"); }
        }

        internal static global::System.Drawing.Bitmap ImageNext
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageNext"); }
        }

        internal static global::System.Drawing.Bitmap ImagePause
        {
            // A resource whose stored type isn't Bitmap makes this cast throw
            // InvalidCastException.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImagePause"); }
        }

        internal static global::System.Drawing.Bitmap ImagePlay
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImagePlay"); }
        }

        internal static global::System.Drawing.Bitmap ImagePlayListFile
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImagePlayListFile"); }
        }

        internal static global::System.Drawing.Bitmap ImagePlayListSmall
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImagePlayListSmall"); }
        }

        internal static global::System.Drawing.Bitmap ImagePlayListTitle
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImagePlayListTitle"); }
        }

        internal static global::System.Drawing.Bitmap ImagePrev
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImagePrev"); }
        }

        internal static global::System.Drawing.Bitmap ImageRec
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageRec"); }
        }

        internal static global::System.Drawing.Bitmap ImageRepeat1
        {
            // Repeat1, RepeatAll and RepeatOff are three separate images, each read independently.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageRepeat1"); }
        }

        internal static global::System.Drawing.Bitmap ImageRepeatAll
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageRepeatAll"); }
        }

        internal static global::System.Drawing.Bitmap ImageRepeatOff
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageRepeatOff"); }
        }

        internal static global::System.Drawing.Bitmap ImageShuffleOff
        {
            // The off and on shuffle images are separate resources; choosing between them is up to
            // the caller.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageShuffleOff"); }
        }

        internal static global::System.Drawing.Bitmap ImageShuffleOn
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageShuffleOn"); }
        }

        internal static global::System.Drawing.Bitmap ImageStop
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageStop"); }
        }

        internal static global::System.Drawing.Bitmap ImageText
        {
            // Image names in the resx must stay in step with these property names; renaming one
            // side alone makes the getter return null.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageText"); }
        }

        internal static global::System.Drawing.Bitmap ImageTextSmall
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageTextSmall"); }
        }

        internal static global::System.Drawing.Bitmap ImageUp
        {
            // Each getter goes through the shared ResourceManager above, so the first image read
            // from any property creates it.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImageUp"); }
        }
    }
}
