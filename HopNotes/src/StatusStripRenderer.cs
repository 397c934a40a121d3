/*
 * Paints a tool strip flat. The background is filled with a stored colour. A one-pixel top border
 * and the separators use the theme's splitter colour. Buttons get a boxed highlight in theme
 * colours when they are pressed, checked or hovered. The stored colour is set by the constructor
 * and read on every paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HopNotes
{
    /// <summary>
    /// Renders a tool strip flat, in the current theme's colours
    /// </summary>
    internal class StatusStripRenderer : ToolStripProfessionalRenderer
    {
        public Color BackColor = SystemColors.Control;

        public StatusStripRenderer(Color backColor)
        {
            // Turns off the base renderer's rounded corners so the strip stays rectangular.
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

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // The base border is drawn first, then a top-edge line at y=0 across the affected
            // width is drawn over it.
            base.OnRenderToolStripBorder(e);
            using (Pen pen = new Pen(Themes.GetClr_SplitterBack()))
                e.Graphics.DrawLine(pen, 0, 0, e.AffectedBounds.Width, 0);
        }
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // The cast requires the rendered item to be a ToolStripButton; any other item type
            // would throw InvalidCastException.
            ToolStripButton tsb = (ToolStripButton)e.Item;

            SolidBrush brush;
            Pen pen;

            // Pressed, checked and hovered buttons share the same colours; only an idle button
            // blends into BackColor, border included.
            if (tsb.Pressed || tsb.Checked)
            {
                brush = new SolidBrush(Themes.GetClr_ActiveToolButtonBack());
                pen = new Pen(Themes.GetClr_ActiveToolButtonBorder());
            }
            else if (tsb.Selected)
            {
                brush = new SolidBrush(Themes.GetClr_ActiveToolButtonBack());
                pen = new Pen(Themes.GetClr_ActiveToolButtonBorder());
            }
            else
            {
                brush = new SolidBrush(BackColor);
                pen = new Pen(BackColor);
            }
            
            // For a 24x22 button the fill covers x 2–22 and y 2–20, inside an outline drawn at x 1
            // and 23 and at y 1 and 21.
            e.Graphics.FillRectangle(brush, 2, 2, tsb.Width - 3, tsb.Height - 3);
            e.Graphics.DrawRectangle(pen, 1, 1, tsb.Width - 2, tsb.Height - 2);
            brush.Dispose();
            pen.Dispose();
        }
        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // Draws a vertical line at x=3 from y=1 to three pixels above the item's bottom.
            using (Pen pen = new Pen(Themes.GetClr_SplitterBack()))
                e.Graphics.DrawLine(pen, 3, 1, 3, e.Item.Height - 3);

        }

        #endregion
    }
}
