/*
 * Fills a drop-down list with the name of every KnownColor and draws each row itself. Each row is
 * a black-outlined swatch and then the name, and the swatch colour is found by looking the item's
 * text up in ColorNames.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HopNotes.Components
{
    /// <summary>
    /// Drop-down list of colour names, each drawn with a swatch of its colour from ColorNames. It
    /// starts with every named colour, system colours included.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        public readonly Dictionary<string, Color> ColorNames = new Dictionary<string, Color>();

        public ColorComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(knownColor);
                ColorNames.Add(color.Name, color);
                Items.Add(color.Name);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, so only the background and focus
            // rectangle are painted.
            if (e.Index >= 0)
            {
                string name = Items[e.Index].ToString();
                // For a 17-pixel row at X=0, the swatch is 20×12 at (2,2), and the text starts at
                // swatch.Right + 4 = 26.
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 5);
                Color color;
                // An item whose name is not in ColorNames still gets an empty outlined swatch.
                if (ColorNames.TryGetValue(name, out color))
                {
                    SolidBrush brush = new SolidBrush(color);
                    e.Graphics.FillRectangle(brush, swatch);
                    brush.Dispose();
                }
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                SolidBrush textBrush = new SolidBrush(e.ForeColor);
                e.Graphics.DrawString(name, e.Font, textBrush, swatch.Right + 4, e.Bounds.Y);
                textBrush.Dispose();
            }
            e.DrawFocusRectangle();
        }
    }
}
