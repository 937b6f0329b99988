using System.Drawing;

namespace ValreVex.AutoLoadPlus.Properties
{
    /// <summary>
    /// The program's images. The art is not part of the sources: every image is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>The Add image.</summary>
        internal static Bitmap Add
        {
            get { return Blank(); }
        }

        /// <summary>The Browse image.</summary>
        internal static Bitmap Browse
        {
            get { return Blank(); }
        }

        /// <summary>The Calendar image.</summary>
        internal static Bitmap Calendar
        {
            get { return Blank(); }
        }

        /// <summary>The Calibrate image.</summary>
        internal static Bitmap Calibrate
        {
            get { return Blank(); }
        }

        /// <summary>The CommitMacro image.</summary>
        internal static Bitmap CommitMacro
        {
            get { return Blank(); }
        }

        /// <summary>The Copy image.</summary>
        internal static Bitmap Copy
        {
            get { return Blank(); }
        }

        /// <summary>The Cut image.</summary>
        internal static Bitmap Cut
        {
            get { return Blank(); }
        }

        /// <summary>The Delete image.</summary>
        internal static Bitmap Delete
        {
            get { return Blank(); }
        }

        /// <summary>The DeleteLine image.</summary>
        internal static Bitmap DeleteLine
        {
            get { return Blank(); }
        }

        /// <summary>The DeleteMacro image.</summary>
        internal static Bitmap DeleteMacro
        {
            get { return Blank(); }
        }

        /// <summary>The Edit image.</summary>
        internal static Bitmap Edit
        {
            get { return Blank(); }
        }

        /// <summary>The InsertLine image.</summary>
        internal static Bitmap InsertLine
        {
            get { return Blank(); }
        }

        /// <summary>The MacroPresets image.</summary>
        internal static Bitmap MacroPresets
        {
            get { return Blank(); }
        }

        /// <summary>The MoveDown image.</summary>
        internal static Bitmap MoveDown
        {
            get { return Blank(); }
        }

        /// <summary>The MoveUp image.</summary>
        internal static Bitmap MoveUp
        {
            get { return Blank(); }
        }

        /// <summary>The Paste image.</summary>
        internal static Bitmap Paste
        {
            get { return Blank(); }
        }

        /// <summary>The Print image.</summary>
        internal static Bitmap Print
        {
            get { return Blank(); }
        }

        /// <summary>The SaveAsText image.</summary>
        internal static Bitmap SaveAsText
        {
            get { return Blank(); }
        }
    }
}
