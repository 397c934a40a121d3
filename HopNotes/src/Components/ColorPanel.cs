/*
 * Builds a fixed-size pop-up panel of colour swatches that applies the clicked colour to the
 * current selection of an attached RichTextBoxEx. The parameterless constructor creates a bold
 * caption label, a grid of flat buttons (10 columns by 9 rows) whose back colours come from parsed
 * RGB strings, and two buttons: one for no colour and one for a ColorDialog choice. All three
 * colour paths read the public RTB and SetForeColor fields, which the host sets before use, and do
 * nothing while RTB is null. The panel hides itself when focus leaves it or when the dialog opens,
 * and the caption label passes left-button presses to native calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using static HopNotes.Shell;

namespace HopNotes.Components
{
    public class ColorPanel : Panel
    {
        /// <summary>
        /// Created only by the parameterless constructor, so Title works only on panels built that
        /// way.
        /// </summary>
        Label lblCaption;

        private System.ComponentModel.IContainer components;

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern void ReleaseCapture();
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "SendMessage")]
        public static extern void SendMessage(int hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Reads and writes the caption label's text directly, with no stored copy.
        /// </summary>
        public string Title
        {
            get
            {
                return lblCaption.Text;
            }
            set
            {
                lblCaption.Text = value;
            }
        }
         
        /// <summary>
        /// Each inner array feeds one column of swatches, and entry j becomes the swatch in row j.
        /// Each string is split on commas and parsed, and Convert.ToInt32 accepts the leading
        /// spaces after the commas.
        /// </summary>
        string[][] colorTable = new string[][] {
            new string[] { "255,255,255", "213, 216, 220", "171, 178, 185", "128, 139, 150", "86, 101, 115", "44, 62, 80", "39, 55, 70", "33, 47, 61", "0, 0, 0", "0, 0, 0" },
            new string[] { "245, 238, 248", "235, 222, 240", "215, 189, 226", "195, 155, 211", "175, 122, 197", "155, 89, 182", "136, 78, 160", "118, 68, 138", "99, 57, 116", "81, 46, 95" },
            new string[] { "234, 242, 248", "212, 230, 241", "169, 204, 227", "127, 179, 213", "84, 153, 199", "41, 128, 185", "36, 113, 163", "31, 97, 141", "26, 82, 118", "21, 67, 96" },
            new string[] { "235, 245, 251", "214, 234, 248", "174, 214, 241", "133, 193, 233", "93, 173, 226", "52, 152, 219", "46, 134, 193", "40, 116, 166", "33, 97, 140", "27, 79, 114" },
            new string[] { "232, 248, 245", "209, 242, 235", "163, 228, 215", "118, 215, 196", "72, 201, 176", "26, 188, 156", "23, 165, 137", "20, 143, 119", "17, 120, 100", "14, 98, 81" },
            new string[] { "233, 247, 239", "212, 239, 223", "169, 223, 191", "125, 206, 160", "82, 190, 128", "39, 174, 96", "34, 153, 84", "30, 132, 73", "25, 111, 61", "20, 90, 50" },
            new string[] { "254, 249, 231", "252, 243, 207", "249, 231, 159", "247, 220, 111", "244, 208, 63", "241, 196, 15", "212, 172, 13", "183, 149, 11", "154, 125, 10", "125, 102, 8" },
            new string[] { "253, 242, 233", "250, 229, 211", "245, 203, 167", "240, 178, 122", "235, 152, 78", "230, 126, 34", "202, 111, 30", "175, 96, 26", "147, 81, 22", "120, 66, 18" },
            new string[] { "253, 237, 236", "250, 219, 216", "245, 183, 177", "241, 148, 138", "236, 112, 99", "231, 76, 60", "203, 67, 53", "176, 58, 46", "148, 49, 38", "120, 40, 31" },
            new string[] { "249, 235, 234", "242, 215, 213", "230, 176, 170", "217, 136, 128", "205, 97, 85", "192, 57, 43", "169, 50, 38", "146, 43, 33", "123, 36, 28", "100, 30, 22" }
        };
        /// <summary>
        /// A single ToolTip is shared by every swatch, each registered with its own text.
        /// </summary>
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// When true, colour clicks set the selection's text colour. When false, they set its
        /// background colour.
        /// </summary>
        public bool SetForeColor = true;
        /// <summary>
        /// Target editor for every colour action; while it is null, clicks change nothing.
        /// </summary>
        public RichTextBoxEx RTB;

        public ColorPanel()
        {
            InitializeComponent();

            this.BackColor = Themes.GetClr_InactiveButtonBack();
            // The layout below is tied to this 194 by 228 size. The caption is 186 wide (194 - 8),
            // and each lower button is 91 wide ((194 - 12) / 2).
            this.Width = 194;
            this.Height = 228;

            lblCaption = new Label();
            lblCaption.Font = new Font(lblCaption.Font, FontStyle.Bold);
            lblCaption.ForeColor = Themes.GetClr_ControlFore();
            lblCaption.AutoSize = false;
            lblCaption.Top = 4;
            lblCaption.Left = 4;
            lblCaption.Width = this.Width - 8;
            lblCaption.Height = 20;
            lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            lblCaption.MouseDown += new MouseEventHandler(LblCaption_MouseDown);
            this.Controls.Add(lblCaption);

            // Swatches are 15 pixels square on a 19-pixel pitch. For i = 2 and j = 3, Top is 28 +
            // 57 = 85 and Left is 4 + 38 = 42. The last row ends at 180 + 15 = 195, just above the
            // buttons at 199.
            for (int i = 0; i < 10; i++)
            {
                string[] clrList = colorTable[i];
                for (int j = 0; j < 9; j++)
                {
                    Button swatch = new Button()
                    {
                        Name = "N",
                        Text = "",
                        Margin = new Padding(0),
                        TextAlign = ContentAlignment.MiddleCenter,
                        FlatStyle = FlatStyle.Flat
                    };

                    swatch.FlatAppearance.BorderSize = 0;
                    swatch.Width = 15;
                    swatch.Height = 15;
                    swatch.Top = 28 + (j * 19);
                    swatch.Left = 4 + (i * 19);

                    string[] rgb = clrList[j].Split(',');
                    int red = Convert.ToInt32(rgb[0]);
                    int green = Convert.ToInt32(rgb[1]);
                    int blue = Convert.ToInt32(rgb[2]);

                    // The top swatch of every column except the first uses fixed RGB values in
                    // place of its table entry. Column 0 keeps its parsed value.
                    if (j == 0)
                    {
                        switch (i)
                        {
                            case 1:
                                red = 239; green = 91; blue = 156;
                                break;
                            case 2:
                                red = 78; green = 114; blue = 184;
                                break;
                            case 3:
                                red = 0; green = 0; blue = 255;
                                break;
                            case 4:
                                red = 0; green = 255; blue = 0;
                                break;
                            case 5:
                                red = 178; green = 210; blue = 53;
                                break;
                            case 6:
                                red = 255; green = 255; blue = 0;
                                break;
                            case 7:
                                red = 244; green = 121; blue = 32;
                                break;
                            case 8:
                                red = 240; green = 91; blue = 114;
                                break;
                            case 9:
                                red = 255; green = 0; blue = 0;
                                break;
                        }
                    }

                    swatch.BackColor = Color.FromArgb(red, green, blue);
                    // The tooltip is built after the override, so it shows the decimal values
                    // actually applied to the swatch.
                    toolTip.SetToolTip(
                        swatch,
                        string.Format("{0:D},{1:D},{2:D}", red, green, blue)
                    );
                    // All swatches share one handler, which reads the colour back from the clicked
                    // button's BackColor.
                    swatch.Click += new EventHandler(BtnSetColor_Click);
                    this.Controls.Add(swatch);
                }
            }

            FlatButton btnTransparent = new FlatButton();
            btnTransparent.Top = 199;
            btnTransparent.Left = 4;
            btnTransparent.Height = 25;
            btnTransparent.Width = (this.Width - 12) / 2;
            btnTransparent.ForeColor = Themes.GetClr_ControlFore();
            btnTransparent.Text = UI_String.PANEL_FORECOLOR_NOCOLOR;
            btnTransparent.Click += new EventHandler(BtnSetTransparent_Click);
            this.Controls.Add(btnTransparent);

            FlatButton btnCustomize = new FlatButton();
            btnCustomize.Top = 199;
            // With a width of 91, this button sits at 8 + 91 = 99 and ends at 190, matching the
            // 4-pixel margin on the left.
            btnCustomize.Left = 8 + btnTransparent.Width;
            btnCustomize.Height = 25;
            btnCustomize.Width = btnTransparent.Width;
            btnCustomize.ForeColor = Themes.GetClr_ControlFore();
            btnCustomize.Text = UI_String.PANEL_FORECOLOR_CUSTOMIZE;
            btnCustomize.Click += new EventHandler(BtnCustomize_Click);
            this.Controls.Add(btnCustomize);
        }

        /// <summary>
        /// Applies Color.Transparent to the chosen side of the selection. Unlike the customize
        /// path, the panel stays visible and focus is not moved.
        /// </summary>
        private void BtnSetTransparent_Click(object sender, EventArgs e)
        {
            if (RTB != null)
            {
                if (SetForeColor)
                    RTB.SelectionColor = Color.Transparent;
                else
                    RTB.SelectionBackColor = Color.Transparent;
            }
        }

        private void BtnSetColor_Click(object sender, EventArgs e)
        {
            // The sender is always one of the swatch buttons wired in the constructor, so the cast
            // holds.
            Button btnClr = (Button)sender;
            if (RTB != null)
            {
                if (SetForeColor)
                    RTB.SelectionColor = btnClr.BackColor;
                else
                    RTB.SelectionBackColor = btnClr.BackColor;
            }
        }

        private void LblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Mouse capture held by the label is released before the message is sent to the
                // panel's own handle. Only the left button triggers this.
                ReleaseCapture();
                SendMessage((int)this.Handle, 0xA1, 2, 0);
            }
        }

        private void BtnCustomize_Click(object sender, EventArgs e)
        {
            // The panel hides before the modal dialog opens, so it is gone whether the user
            // confirms or cancels. The dialog is owned by the panel's parent.
            this.Hide();
            ColorDialog clrDialog = new ColorDialog();
            if (clrDialog.ShowDialog(this.Parent) == DialogResult.OK)
            {
                if (RTB != null)
                {
                    // The editor is changed and refocused only on OK and only when an editor is
                    // attached, so cancelling leaves the selection untouched.
                    if (SetForeColor)
                        RTB.SelectionColor = clrDialog.Color;
                    else
                        RTB.SelectionBackColor = clrDialog.Color;
                    RTB.Focus();
                }
            }
        }

        /// <summary>
        /// Registers with the container and wires the Paint and Leave handlers. It does not build
        /// the caption, swatches or buttons that the parameterless constructor creates.
        /// </summary>
        public ColorPanel(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        private void ColorPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel grey border on the panel's outer edges. Width - 1 and Height - 1
            // are the last pixel positions inside the bounds.
            using (Graphics g = this.CreateGraphics())
            using (Pen pen = new Pen(Color.FromArgb(180, 180, 180)))
            {
                g.DrawLine(pen, 0, 0, this.Width - 1, 0);
                g.DrawLine(pen, 0, 0, 0, this.Height - 1);
                g.DrawLine(pen, 0, this.Height - 1, this.Width - 1, this.Height - 1);
                g.DrawLine(pen, this.Width - 1, 0, this.Width - 1, this.Height - 1);
            }
        }

        /// <summary>
        /// Hiding on Leave makes the panel close once focus moves to a control outside it.
        /// </summary>
        private void ColorPanel_Leave(object sender, EventArgs e)
        {
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it exists and only during explicit
            // disposal, then defers to the base panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks the Paint and Leave handlers. Both constructors call this.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Paint += new PaintEventHandler(this.ColorPanel_Paint);
            this.Leave += new EventHandler(this.ColorPanel_Leave);
            this.ResumeLayout(false);
        }
    }
}
