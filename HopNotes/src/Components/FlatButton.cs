/*
 * Paints a flat-looking button over the standard button drawing, picking one of three looks from
 * the mouse state: a BackColor fill while the button holds mouse capture, a blue fill while the
 * cursor is over it, and otherwise a stepped shadow along the bottom and right edges.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace HopNotes.Components
{
    public class FlatButton:Button
    {
        private const int offset=2;

        private static int intX;
        private static int intY;
        private Graphics graph;

        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            intX = Location.X;
            intY = Location.Y;
        }

        /// <summary>
        /// Each branch draws the text at a fixed 10 by 7 pixel offset and ends with a black border.
        /// Capture is tested first, so a pressed button keeps its BackColor fill even while the
        /// cursor is over it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SolidBrush back = new SolidBrush(this.BackColor);
            SolidBrush fore = new SolidBrush(this.ForeColor);
            if (this.Capture)
            {
                graph.FillRectangle(back, 0, 0, 
                    getWidth(),getHeight());
                graph.DrawString(this.Text, this.Font, 
                    fore, 10, 7);
                // One is subtracted because DrawRectangle covers its right and bottom edge pixels;
                // for a 100 by 30 button the border ends at x 99 and y 29, the last visible
                // pixels.
                graph.DrawRectangle(Pens.Black, 0, 0, 
                    getWidth()-1, getHeight()-1);
            }
            else if (getInBounds())
            {
                graph.FillRectangle(Brushes.Blue, 0, 0, 
                    getWidth(),getHeight());
                graph.DrawString(this.Text, this.Font, 
                    fore, 10, 7);
                graph.DrawRectangle(Pens.Black, 0, 0, 
                    getWidth() - 1, getHeight() - 1);
            }
            else
            {  
                // For a 100 by 30 button the shadow lines run at y 28 and 29 and at x 97 and 98,
                // with each second line shifted by one pixel to give a stepped edge.
                graph.DrawLine(Pens.Black, 
                    0, getHeight() - 2, getWidth() - 1, getHeight() - 2);
                graph.DrawLine(Pens.Black, 
                    1, getHeight() - 1, getWidth(), getHeight() - 1);
                graph.DrawLine(Pens.Black, 
                    getWidth() - 3, getHeight() - 2, 
                    getWidth() - 3, 0);
                graph.DrawLine(Pens.Black, 
                    getWidth()-2, getHeight() - 1, getWidth() - 2, 0);
                graph.DrawString(this.Text, this.Font, 
                    fore, 10, 7);
                graph.DrawRectangle(Pens.Black, 
                    0, 0, getWidth() - 1, getHeight() - 1);
            }
            // Both brushes are created anew on every paint, and each is released before returning.
            back.Dispose();
            fore.Dispose();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        private int getHeight()
        {
            return Size.Height;
        }

        private int getWidth()
        {
            return Size.Width;
        }

        private Boolean getInBounds()
        {
            // MousePosition is in screen coordinates, so it is converted first; with the client
            // origin at screen (100, 200) and the cursor at (110, 205), the tested point becomes
            // (10, 5).
            Point p = PointToClient(Control.MousePosition);
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            return rect.Contains(p);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // OnPaint draws through this Graphics rather than e.Graphics, so painting depends on
            // this having run at least once. The one it replaces is released.
            if (graph != null) graph.Dispose();
            graph = CreateGraphics();
        }

    }
}
