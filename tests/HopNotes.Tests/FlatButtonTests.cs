/*
 * Shows a form holding a FlatButton, clicks it in code and checks that its Click handler ran and
 * that the DialogResult the handler set is still the form's afterwards.
 */
using System.Windows.Forms;
using HopNotes.Components;
using Xunit;

namespace HopNotes.Tests
{
    public class FlatButtonTests
    {
        [Fact]
        public void ClickRaisesClickAndLeavesTheDialogResultToTheHandler()
        {
            using (var form = new Form())
            {
                var button = new FlatButton();
                form.Controls.Add(button);
                form.Show();
                bool clicked = false;
                button.Click += (s, e) => { clicked = true; form.DialogResult = DialogResult.Yes; };
                button.PerformClick();
                Assert.True(clicked);
                Assert.Equal(DialogResult.Yes, form.DialogResult);
            }
        }
    }
}
