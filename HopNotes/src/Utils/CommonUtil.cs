using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace HopNotes.Utils
{
    public class CommonUtil
    {
        /// <summary>
        /// 32 lower-case hex digits without hyphens, the length of the ID columns.
        /// </summary>
        public static string NewGuid()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Takes "R,G,B", for example "255,0,0", or a colour name such as "Red" or a system colour
        /// such as "WindowText".
        /// </summary>
        public static Color ParseColor(string color)
        {
            if (color.IndexOf(",") > 0)
            {
                string[] rgb = color.Split(',');
                return Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
            }
            return Color.FromName(color);
        }

        private static readonly Dictionary<string, Font> formFonts = new Dictionary<string, Font>();

        /// <summary>
        /// Controls that do not set a font of their own take the form's font. One Font per face
        /// and size is kept for the life of the program: a dialog that is never disposed would
        /// otherwise be finalized after its font, and Mono's form finalizer reads that font.
        /// </summary>
        public static void SetFormStyle(Form form, string fontName, float fontSize)
        {
            string key = fontName + "|" + fontSize;
            if (!formFonts.ContainsKey(key))
                formFonts[key] = new Font(fontName, fontSize);
            form.Font = formFonts[key];
        }

        /// <summary>
        /// Bodies are RTF text stored as bytes of Encoding.Default.
        /// </summary>
        public static void FillRichText(RichTextBox rtb, byte[] data)
        {
            rtb.Rtf = Encoding.Default.GetString(data);
            rtb.Select(0, 0);
        }

        /// <summary>
        /// RichTextBox.Find that also selects the match, as it does on Windows (Mono's does not).
        /// An end of -1 searches to the end of the text.
        /// </summary>
        public static int FindAndSelect(RichTextBox rtb, string text, int start, RichTextBoxFinds options, int end = -1)
        {
            int pos = rtb.Find(text, start, end, options);
            if (pos != -1) rtb.Select(pos, text.Length);
            return pos;
        }

        /// <summary>
        /// Replaces the target's nodes with copies of the source's, children, names and texts
        /// included.
        /// </summary>
        public static void CloneTreeView(TreeView source, TreeView target)
        {
            target.Nodes.Clear();
            foreach (TreeNode node in source.Nodes)
                target.Nodes.Add((TreeNode)node.Clone());
        }
    }
}
