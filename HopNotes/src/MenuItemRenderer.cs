/*
 * Paints tool strips flat in their own BackColor, and gives enabled, selected or pressed menu
 * items a filled, outlined box in colours from Themes. Drop-downs and every other item state are
 * left to the professional renderer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HopNotes
{
    /// <summary>
    /// Renders menu strips and context menus flat: the menu bar in its own back colour and the
    /// highlighted item in the current theme's colours
    /// </summary>
    internal class MenuItemRenderer : ToolStripProfessionalRenderer
    {
        public MenuItemRenderer()
        {
            // Draws square corners instead of rounded ones.
            RoundedEdges = false;
        }
        #region Event Handlers

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // Drop-down menus keep the base painting.
            if (e.ToolStrip is ToolStripDropDown)
            {
                base.OnRenderToolStripBackground(e);
                return;
            }
            SolidBrush brush = new SolidBrush(e.ToolStrip.BackColor);
            e.Graphics.FillRectangle(brush, e.AffectedBounds);
            brush.Dispose();
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Enabled || !(e.Item.Selected || e.Item.Pressed))
            {
                base.OnRenderMenuItemBackground(e);
                return;
            }
            SolidBrush brush = new SolidBrush(Themes.GetClr_ActiveToolButtonBack());
            Pen pen = new Pen(Themes.GetClr_ActiveToolButtonBorder());
            // DrawRectangle's outline reaches one pixel past the width and height. A 100x22 item
            // gives x 2 to 98 and y 0 to 21, so the whole box stays inside the item.
            Rectangle rect = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height - 1);
            e.Graphics.FillRectangle(brush, rect);
            e.Graphics.DrawRectangle(pen, rect);
            brush.Dispose();
            pen.Dispose();
        }

        #endregion
    }
}
