using System;
using System.Windows.Forms;

namespace HopNotes.Components
{
    /// <summary>
    /// RichTextBox that inserts links. Mono's RichTextBox drops RTF \field hyperlinks and detects
    /// only links that start with www., http:/, https:/ or ftp:/, so a link is kept as visible
    /// text and a click on a word that starts with "file://" is raised as LinkClicked here.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        /// <summary>
        /// Inserts the target itself, replacing the selection.
        /// </summary>
        public void InsertLink(string text)
        {
            SelectedText = text;
        }

        /// <summary>
        /// Inserts the label followed by its target and a space, for example "Task: plan
        /// file://TASK#&lt;id&gt; ", so the target ends where a click looks for its end. A click on
        /// the target gives it as the LinkText.
        /// </summary>
        public void InsertLink(string text, string hyperlink)
        {
            SelectedText = text + " " + hyperlink + " ";
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left || TextLength == 0) return;
            string text = Text;
            int start = Math.Min(GetCharIndexFromPosition(e.Location), text.Length);
            int end = start;
            while (start > 0 && !char.IsWhiteSpace(text[start - 1])) start--;
            while (end < text.Length && !char.IsWhiteSpace(text[end])) end++;
            string word = text.Substring(start, end - start);
            if (word.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                OnLinkClicked(new LinkClickedEventArgs(word));
        }
    }
}
