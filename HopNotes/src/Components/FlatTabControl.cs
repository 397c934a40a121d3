/*
 * Plain TabControl; the IContainer constructor adds it to that container, which then disposes it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace HopNotes.Components
{
    public class FlatTabControl : TabControl
    {
        public FlatTabControl()
        {
        }

        public FlatTabControl(IContainer container)
        {
            container.Add(this);
        }
    }
}
