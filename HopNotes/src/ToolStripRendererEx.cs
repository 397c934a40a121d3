/*
 * Paints tool strips flat: the whole strip background is filled with one colour chosen by the
 * caller. A button gets a filled, outlined box only while pressed, checked or hovered. Its colours
 * come from Themes, so only the strip back colour varies per instance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HopNotes
{
    /// <summary>
    /// Renders a tool strip flat in one back colour, with buttons highlighted in the current
    /// theme's colours
    /// </summary>
    internal class ToolStripRendererEx : ToolStripProfessionalRenderer
    {
        public Color BackColor = SystemColors.Control;

        public ToolStripRendererEx(Color backColor)
        {
            // Turns off the professional renderer's rounded corners, so the flat fill reaches the
            // strip's edges.
            RoundedEdges = false;
            BackColor = backColor;
        }
        #region Event Handlers

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            SolidBrush brush = new SolidBrush(BackColor);
            e.Graphics.FillRectangle(brush, e.AffectedBounds);
            brush.Dispose();
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton tsb = e.Item as ToolStripButton;
            // Other item types and idle buttons return here with nothing drawn, so the strip back
            // colour shows through.
            if (tsb == null || !(tsb.Pressed || tsb.Checked || tsb.Selected)) return;

            SolidBrush brush = new SolidBrush(Themes.GetClr_ActiveToolButtonBack());
            Pen pen = new Pen(Themes.GetClr_ActiveToolButtonBorder());
            // For a 24x22 button the fill covers pixels 2–22 by 2–20, and the border is drawn on
            // x=1 and x=23 and on y=1 and y=21, so the fill sits just inside the border.
            e.Graphics.FillRectangle(brush, 2, 2, tsb.Width - 3, tsb.Height - 3);
            e.Graphics.DrawRectangle(pen, 1, 1, tsb.Width - 2, tsb.Height - 2);
            brush.Dispose();
            pen.Dispose();
        }

        #endregion
    }
}
