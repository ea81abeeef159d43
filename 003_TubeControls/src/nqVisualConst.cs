/*
 * Shared text colour and fonts, created once when the class is first used. The fields are public
 * static and not readonly, so any caller can replace them for every user.
 */
using System.Drawing;

namespace TubeControls
{
    public static class nqVisualConst
    {
        #region FontName
        private const string mFontName = "Microsoft Sans Serif";
        #endregion

        #region Miscellaneous
        public static Color DarkKeyTextColor = Color.FromArgb(38, 38, 38);
        public static Font DarkKeyTextFont = new Font(mFontName, 10, FontStyle.Bold);
        #endregion

        #region Analysis panel
        public static Font BigFont = new Font("Arial black", 20, FontStyle.Bold);

        /// <summary>
        /// The same regular font in two sizes, 12 point for the closed state and 30 point for the
        /// open one.
        /// </summary>
        public static Font ClosedFont = new Font(mFontName, 12, FontStyle.Regular);
        public static Font OpenFont = new Font(mFontName, 30, FontStyle.Regular);

        public static Font TableSelectionFont = new Font(mFontName, 20, FontStyle.Regular);
        #endregion
    }
}
