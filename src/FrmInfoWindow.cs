/*
 * Shows the lines of the open plot file in a list inside a small window placed in the top-right
 * part of its parent, and can copy or print those lines. Every paint rebuilds the list from
 * CSPlotFile.CompleteData, trims leading tabs and spaces and widens spacing, and copies the text
 * to the clipboard when CGlobals.iCopyToClipboard is 5. PrintDocument repeats the same line
 * cleanup and draws as many lines as fit on each page, keeping the next page's first line in
 * iPrintLine between calls. The user cannot close the window, and a resize in normal state saves
 * its location to Settings.
 */
namespace Smith_Chart
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public class FrmInfoWindow : Form
    {
        private const int CP_NOCLOSE_BUTTON = 512;
        private ListBox listBox1;
        private IContainer components;
        /// <summary>
        /// Holds the name of the open file, which is also set as the window title while a file is
        /// open.
        /// </summary>
        private string Filename = "";
        /// <summary>
        /// The first file line of the next print page.
        /// </summary>
        private int iPrintLine;

        public FrmInfoWindow()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InfoWindow_Load(object sender, EventArgs e)
        {
            // Integer division runs before the multiply, so a parent 900 wide gives X = 300*2 =
            // 600, width 300 and a height of a quarter of the parent's height. This needs a
            // parent; a top-level form has none.
            base.Location = new Point(base.Parent.Width / 3*2, 0);
            base.Width = base.Parent.Width / 3;
            base.Height = base.Parent.Height / 4;
        }

        private void InitializeComponent()
        {
            this.listBox1 = new ListBox();
            base.SuspendLayout();
            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.SelectionMode = SelectionMode.None;
            this.listBox1.Size = new Size(0x221, 0xd4);
            this.listBox1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x221, 0xe0);
            base.Controls.Add(this.listBox1);
            base.Name = "FrmInfoWindow";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Info Window";
            base.Load += new EventHandler(this.InfoWindow_Load);
            base.Paint += new PaintEventHandler(this.frmInfoWindow_Paint);
            base.SizeChanged += new EventHandler(this.InfoWindow_SizeChanged);
            base.FormClosing += new FormClosingEventHandler(this.frmInfoWindow_FormClosing);
            base.Resize += new EventHandler(FrmInfoWindow_Resize);
            base.ResumeLayout(false);
        }

        private void FrmInfoWindow_Resize(object sender, EventArgs e)
        {
            // Only a normal-state window stores its position, so minimised or maximised positions
            // are never saved.
            if (this.WindowState == FormWindowState.Normal)
            {
                Settings.Default.InfoWindowPositionX = base.Location.X;
                Settings.Default.InfoWindowPositionY = base.Location.Y;
            }
        }

        public void InfoWindow_ReinitPosition()
        {
            // Uses the same layout as the load handler, so a caller can put the window back after
            // the parent changes size.
            base.Location = new Point(base.Parent.Width / 3*2, 0);
            base.Width = base.Parent.Width / 3;
            base.Height = base.Parent.Height / 4;
        }

        private void InfoWindow_SizeChanged(object sender, EventArgs e)
        {
            // The repaint this triggers rebuilds the whole list from the file data.
            base.Invalidate();
        }

        private void frmInfoWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user's own close is cancelled; the main window and the system may close the
            // form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        private void frmInfoWindow_Paint(object sender, PaintEventArgs e)
        {
            string str = "";
            string str3 = "";
            this.listBox1.Items.Clear();
            this.Text = "Info Window";
            if (CSPlotFile.SPlotFileOpen)
            {
                this.Filename = CSPlotFile.FileName;
                this.Text = this.Filename;
                int iIndex = 0;
                int num2 = CSPlotFile.CompleteData.Count - 1;
                while (iIndex <= num2)
                {
                    str3 = CSPlotFile.CompleteData[iIndex].ToString();
                    // Leading tabs go first and then leading spaces. A tab after a space survives
                    // and becomes two spaces, so "\t \tR 50" ends as "  R 50" and then, with
                    // spaces tripled, as "      R   50".
                    while ((str3.IndexOfAny("\t".ToCharArray()) == 0))
                    {
                        str3 = str3.Substring(1, str3.Length - 1);
                    }
                    while ((str3.IndexOfAny(" ".ToCharArray()) == 0))
                    {
                        str3 = str3.Substring(1, str3.Length - 1);
                    }
                    while ((str3.IndexOfAny("\t".ToCharArray()) != -1))
                    {
                        str3 = str3.Replace("\t", "  ");
                    }
                    // Lines starting with '!' or '#' keep their spacing. Every other non-empty
                    // line has each space tripled.
                    if (((str3.Length > 0) && (str3[0] != '!')) && (str3[0] != '#'))
                    {
                        str3 = str3.Replace(" ", "   ");
                    }
                    this.listBox1.Items.Add(str3);
                    if (CGlobals.iCopyToClipboard == 5)
                    {
                        str = str + str3 + string.Format("\n", new object[0]);
                    }
                    iIndex++;
                }
                // The flag is reset after one copy, so only this paint puts the text on the
                // clipboard.
                if (CGlobals.iCopyToClipboard == 5)
                {
                    Clipboard.SetText(str);
                    CGlobals.iCopyToClipboard = 0;
                }
            }
        }

        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adding 512, the Win32 CS_NOCLOSE class style, disables the window's close
                // button. This works together with the closing handler.
                createParams.ClassStyle |= 512;
                return createParams;
            }
        }

        public void PrintDocument(object sender, PrintPageEventArgs e)
        {
            string s = "";
            // num is the vertical offset from the margin top. Ten units plus two font heights
            // leave room below the title.
            int num = 10;
            // The title is placed at half the margin width and 5% of the margin height, measured
            // from the page origin rather than the margin.
            e.Graphics.DrawString("File info", CGlobals.font, Brushes.Coral, (float)((int)(((double)e.MarginBounds.Width) * 0.5)), (float)((int)(((double)e.MarginBounds.Height) * 0.05)));
            num += CGlobals.font.Height;
            num += CGlobals.font.Height;
            this.listBox1.Items.Clear();
            this.Text = "Info Window";
            if (CSPlotFile.SPlotFileOpen)
            {
                this.Filename = CSPlotFile.FileName;
                this.Text = this.Filename;
                int iIndex = 0;
                int num3 = CSPlotFile.CompleteData.Count - 1;
                while (iIndex <= num3)
                {
                    s = CSPlotFile.CompleteData[iIndex].ToString();
                    while ((s.IndexOfAny("\t".ToCharArray()) == 0))
                    {
                        s = s.Substring(1, s.Length - 1);
                    }
                    while ((s.IndexOfAny(" ".ToCharArray()) == 0))
                    {
                        s = s.Substring(1, s.Length - 1);
                    }
                    while ((s.IndexOfAny("\t".ToCharArray()) != -1))
                    {
                        s = s.Replace("\t", "  ");
                    }
                    if (((s.Length > 0) && (s[0] != '!')) && (s[0] != '#'))
                    {
                        s = s.Replace(" ", "   ");
                    }
                    this.listBox1.Items.Add(s);
                    // The lines from iPrintLine on that fit this page; the next page goes on from
                    // the first that does not.
                    if ((iIndex >= this.iPrintLine) && !e.HasMorePages)
                    {
                        // Example with font height 15 and margin height 100: num starts at 40, and
                        // lines are drawn at 40, 55, 70 and 85. At num 100, 115 exceeds 100, so
                        // that line starts the next page.
                        if (num + CGlobals.font.Height > e.MarginBounds.Height)
                        {
                            this.iPrintLine = iIndex;
                            e.HasMorePages = true;
                        }
                        else
                        {
                            e.Graphics.DrawString(s + "\n", CGlobals.font, Brushes.Black, (float)e.MarginBounds.X, (float)(e.MarginBounds.Y + num));
                            num += CGlobals.font.Height;
                        }
                    }
                    iIndex++;
                }
            }
            // After the last page the counter goes back to 0, so the next print job starts at the
            // first line.
            if (!e.HasMorePages)
            {
                this.iPrintLine = 0;
            }
        }

        public void UpdateBangaloreAirlinesRout(object Traveller)
        {
            // Refresh repaints at once, and that repaint rebuilds the list.
            this.Refresh();
        }
    }
}
