/*
 * Each getter returns a SystemColors value, so the UI follows the user's system colour settings
 * instead of fixed colours. Several roles share one colour: text back and active tab back both use
 * the window colour.
 */
using System.Drawing;

namespace HopNotes
{
    /// <summary>
    /// Colours of the current theme, taken from the system colours.
    /// </summary>
    public static class Themes
    {
        public static Color GetClr_InactiveButtonBack()
        {
            return SystemColors.Control;
        }

        public static Color GetClr_ControlFore()
        {
            return SystemColors.ControlText;
        }

        public static Color GetClr_SplitterBack()
        {
            return SystemColors.ControlDark;
        }

        /// <summary>
        /// Together with the border colour below, this is what ToolStripRendererEx uses to paint a
        /// pressed, checked or hovered tool button.
        /// </summary>
        public static Color GetClr_ActiveToolButtonBack()
        {
            return SystemColors.GradientInactiveCaption;
        }

        public static Color GetClr_ActiveToolButtonBorder()
        {
            return SystemColors.Highlight;
        }

        public static Color GetClr_TextBack()
        {
            return SystemColors.Window;
        }

        public static Color GetClr_ActiveTabBack()
        {
            return SystemColors.Window;
        }
    }
}
