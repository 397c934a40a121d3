/*
 * Replaces the icon at the selected list index with an image file the user picks. It swaps the
 * stored file and the config entry, then refreshes this form's image list and the main form's list
 * under the same key. Dispose releases the designer components.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

#endregion

namespace HopNotes
{
	public partial class OptionsForm : Form
	{
		private void btnReplaceIcon_Click(object sender, EventArgs e)
		{
			// Only the first selected item is used, and its text must parse as an integer; the
			// conversion runs outside the try.
			if (lvIcons.SelectedItems.Count > 0)
			{
				int index = Convert.ToInt32(lvIcons.SelectedItems[0].Text);
				if (openIconDlg.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
                        string sourcePath = openIconDlg.FileName;
                        string key = index.ToString();
						// The old file is removed before the new one is added. Any exception skips
						// the remaining steps and is shown as a message.
						Shell.UserIcons.DeleteImageFile(index, AppConfig.Tools.Icons.GetIcon(index));
						string path = Shell.UserIcons.AddImageFile(index, sourcePath);
						AppConfig.Tools.Icons.DeleteIcon(index);
                        AppConfig.Tools.Icons.AddIcon(index, path);
						// Copied from the picked file, not the stored copy, so the file is not
						// kept open; one Image instance is shared by both lists.
						Image image;
						using (Image picked = Image.FromFile(sourcePath)) image = new Bitmap(picked);
						// Removing the key before adding it keeps one entry per key.
						imageList.Images.RemoveByKey(key);
						imageList.Images.Add(key, image);
						mainForm.IL_16.Images.RemoveByKey(key);
						mainForm.IL_16.Images.Add(key, image);
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if ((disposing && (components != null)))
				components.Dispose();
			
			base.Dispose(disposing);
		}
	}
}
