/*
 * Exercises FormMain's design files, its prompts about unsaved changes, printing through a preview
 * controller, copying to the clipboard and the settings dialog. Many of these calls block in a
 * modal dialog, so WhenShown first starts a WinForms timer. The timer ticks inside that modal loop
 * and acts on the dialog once it is visible. FillDesign puts known content into the static
 * CArrayList lists so that a saved and reopened design can be compared. Globals such as
 * CGlobals.Mode and the print and copy counters are set before a call and checked after it.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Smith_Chart.Tests
{
    public class DesignPrintCopySettingsTests
    {
        /// <summary>
        /// Runs action on the open form of type T named name once a modal loop shows it, until
        /// the action says it is done; the timer is returned, to stop it where no form may come.
        /// </summary>
        internal static Timer WhenShown<T>(string name, Predicate<T> action) where T : Form
        {
            // The System.Windows.Forms timer ticks through the message loop. It therefore also
            // fires while a modal ShowDialog or message box is pumping messages.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // The form must be of type T, be visible and have that exact runtime type
                    // name. If the action returns false, the timer keeps polling.
                    if (form is T && form.Visible && (form.GetType().Name == name) && action((T)form))
                    {
                        timer.Stop();
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Answers the next form of that class, a message box by default, with the button of that text.
        /// </summary>
        private static void Answer(string button, string form = "MessageBoxForm")
        {
            // The action returns true whether or not a button matched, so only the first form of
            // that name is handled. Every button with the given text is clicked.
            WhenShown<Form>(form, box =>
            {
                foreach (Control control in box.Controls)
                {
                    if (control is Button && control.Text == button)
                    {
                        ((Button)control).PerformClick();
                    }
                }
                return true;
            });
        }

        private static void FillDesign(int datapoints)
        {
            CArrayList.Datapoint.Clear();
            for (int i = 0; i < datapoints; i++)
            {
                // R grows as 10·(i+1), so datapoint 1 has R = 20, as the reload test checks.
                CArrayList.Datapoint.Add(new CDatapoint { R = 10 * (i + 1), X = 5, Frequency = 1e9, IsRealDP = 1, IndexOfDP = i });
            }
            CArrayList.Components.Clear();
            CArrayList.Components.Add(new CElement { Typ = (int)EIdentElement.IdentLine, Value = 0.125, LineImp = 50 });
            CArrayList.Q.Clear();
            CArrayList.Q.Add("2");
            CArrayList.VSWR.Clear();
            CArrayList.VSWR.Add("1.5");
            CArrayList.Gain.Clear();
            CArrayList.Stability.Clear();
            CArrayList.Noise.Clear();
            CArrayList.Noise.Add(new CNoise { NF = 3 });
        }

        [Fact]
        public void SavedDesignOpensAgainAndTheDemoRefusesSixDatapoints()
        {
            string path = Path.Combine(Path.GetTempPath(), "smith-save-test.xml");
            using (FormMain form = new FormMain())
            {
                FillDesign(2);
                // SaveDesign is private and takes the target path.
                TestHelpers.Call(form, "SaveDesign", path);
                TestHelpers.Call(form, "menuItemNew_Click", form, EventArgs.Empty);
                Assert.Empty(CArrayList.Datapoint);

                form.menuItemOpenViaArgs(path);
                Assert.Equal(2, CArrayList.Datapoint.Count);
                Assert.Equal(20, ((CDatapoint)CArrayList.Datapoint[1]).R);
                Assert.Equal(0.125, ((CElement)CArrayList.Components[0]).Value);
                Assert.Equal("1.5", CArrayList.VSWR[0]);
                Assert.Equal(3, ((CNoise)CArrayList.Noise[0]).NF);
                // Opening the file also adds its path to the queue of recent files.
                Assert.Contains(path, CGlobals.QueueSmithChartFiles.ToArray());

                // Six datapoints are saved, then the list is set to one. In demo mode the open is
                // refused with a message box, and the single datapoint stays.
                FillDesign(6);
                TestHelpers.Call(form, "SaveDesign", path);
                FillDesign(1);
                CGlobals.bDemoVersion = true;
                WhenShown<Form>("MessageBoxForm", box => { box.Close(); return true; });
                form.menuItemOpenViaArgs(path);
                Assert.Single(CArrayList.Datapoint);

                // A recent file that is no design is reported and leaves the design alone.
                File.WriteAllText(path, "no design");
                // The flag is cleared, so no save prompt comes before the recent-file open.
                CGlobals.SmithNeedToBeSaved = false;
                WhenShown<Form>("MessageBoxForm", box => { box.Close(); return true; });
                // The sender is a MenuItem whose text is the path.
                TestHelpers.Call(form, "menuItemRecentFile_Click", new MenuItem(path), EventArgs.Empty);
                Assert.Single(CArrayList.Datapoint);
            }
            File.Delete(path);
        }

        [Fact]
        public void ChangedDesignIsOnlyDroppedWhenTheUserSaysSo()
        {
            string path = Path.Combine(Path.GetTempPath(), "smith-ask-test.xml");
            using (FormMain form = new FormMain())
            {
                form.Show();
                FillDesign(2);
                TestHelpers.Call(form, "SaveDesign", path);
                CGlobals.SmithNeedToBeSaved = true;

                // The answer is armed before the call, because the call blocks in the message box
                // until the timer clicks Cancel.
                Answer("Cancel");
                TestHelpers.Call(form, "menuItemNew_Click", form, EventArgs.Empty);
                Assert.Equal(2, CArrayList.Datapoint.Count);
                Answer("Cancel");
                // Cancel on closing keeps the form alive, so it is not disposed.
                form.Close();
                Assert.False(form.IsDisposed);

                Answer("No");
                TestHelpers.Call(form, "menuItemNew_Click", form, EventArgs.Empty);
                Assert.Empty(CArrayList.Datapoint);
                // The new design has no file: Save asks for one rather than overwriting the last.
                Assert.Equal(@"C:\serialization.xml", TestHelpers.Field(form, "xmlFileName"));
            }
            File.Delete(path);
        }

        [Fact]
        public void PrintAfterAPreviewGivesEachTickedWindowAPageOfItsOwn()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                Application.DoEvents();
                ArrayList printed = new ArrayList();
                // The chart moves the page's origin to its centre, as the real one does.
                typeof(FormMain).GetField("SendPrintCommandToSmithChartCallback", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(form, new SendPrintCommandToSmithChart((s, e) => { printed.Add(0); e.Graphics.TranslateTransform(300, 400); }));
                typeof(FormMain).GetField("SendPrintCommandToCirclesOverviewCallback", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(form, new SendPrintCommandToCirclesOverview((s, e) => printed.Add(e.Graphics.Transform.OffsetX)));
                PrintDocument document = (PrintDocument)TestHelpers.Field(form, "printDocument1");
                document.PrintController = new PreviewPrintController();

                // The two answers are for the print settings dialog and the dialog after it, in
                // the order they appear.
                Answer("OK", "FrmSetPrintData");
                Answer("OK", "DialogForm");
                TestHelpers.Call(form, "menuItemPrint_Click", form, EventArgs.Empty);

                // The chart prints first. The overview then records an OffsetX of 0, which shows
                // it got a new page with no transform.
                Assert.Equal(new object[] { 0, 0f }, printed.ToArray());
                // After printing, the form sets a standard controller again in place of the
                // preview set above.
                Assert.IsType<StandardPrintController>(document.PrintController);
                Assert.Equal(0, CGlobals.iPrint);
            }
        }

        [Fact]
        public void LongListsAndFilesGoOnFurtherPages()
        {
            // 150 datapoints, 60 gain circles and a file of 150 records are each too long for one
            // page.
            FillDesign(150);
            for (int i = 0; i < 60; i++)
            {
                CArrayList.Gain.Add(new Gain { P = i, Typ = 1 });
            }
            string file = "# MHz S MA R 50\n";
            for (int i = 0; i < 150; i++)
            {
                file += string.Format("{0} 0.5 -45 4 90 0.1 30 0.5 0\n", i + 1);
            }
            File.WriteAllText("print-test.s2p", file);
            CSPlotFile.SPara.Clear();
            CSPlotFile.CompleteData.Clear();
            CSGain.CGainParams.Clear();
            new CFile().ReadSPLOTFile("print-test.s2p");
            File.Delete("print-test.s2p");
            CSPlotFile.SPlotFileOpen = true;
            using (FormMain form = new FormMain())
            {
                form.Show();
                Application.DoEvents();
                PrintDocument document = (PrintDocument)TestHelpers.Field(form, "printDocument1");
                // The datapoints, the circles, the gain table and the file info, each alone.
                foreach (int slot in new int[] { 2, 3, 25, 28 })
                {
                    // Slots above 20 belong to the file view, so Mode is switched to match.
                    CGlobals.Mode = (slot > 20) ? CConstants.SPLOT : CConstants.SMITH_CHART;
                    // The array is cleared each pass, so only the one slot is printed.
                    Array.Clear(CGlobals.PrinterArray, 0, CGlobals.PrinterArray.Length);
                    CGlobals.PrinterArray[slot] = 1;
                    PreviewPrintController preview = new PreviewPrintController();
                    document.PrintController = preview;
                    document.Print();
                    // More than one preview page means the list went on to further pages. iPrint
                    // is back at 0 after each run.
                    Assert.True(preview.GetPreviewPageInfo().Length > 1, "slot " + slot);
                    Assert.Equal(0, CGlobals.iPrint);
                }
                CGlobals.Mode = CConstants.SMITH_CHART;
            }
            // The file and gain state is reset so later tests start with no open file.
            CSPlotFile.SPlotFileOpen = false;
            CFile.bSPlotFileOpen = false;
            CSPlotFile.SPara.Clear();
            CSPlotFile.CompleteData.Clear();
            CSGain.CGainParams.Clear();
            CArrayList.Gain.Clear();
        }

        [Fact]
        public void CopyDialogChoiceReachesTheGainTable()
        {
            File.WriteAllText("copy-test.s2p", "# GHz S MA R 50\n1 0.5 -45 4 90 0.1 30 0.5 0\n");
            CSPlotFile.SPara.Clear();
            CSGain.CGainParams.Clear();
            new CFile().ReadSPLOTFile("copy-test.s2p");
            File.Delete("copy-test.s2p");
            using (FormMain form = new FormMain())
            {
                form.Show();
                CGlobals.Mode = CConstants.SPLOT;
                WhenShown<FrmCopyToClipboard>("FrmCopyToClipboard", dialog =>
                {
                    ((ListBox)TestHelpers.Field(dialog, "listBox1")).SelectedItem = CGlobals.CopyToClipboard.SPlotGainTable;
                    TestHelpers.Call(dialog, "buttonOK_Click", dialog, EventArgs.Empty);
                    return true;
                });
                TestHelpers.Call(form, "menuItemCopyToClipboard_Click", form, EventArgs.Empty);

                Assert.Equal(0, CGlobals.iCopyToClipboard);
                // The gain table is copied as tab-separated text with a header row.
                Assert.StartsWith("f [GHz]\tK", Clipboard.GetText());
                // The dialog's first control shows the name of the last choice.
                Assert.Equal("Gain table", ((FrmCopyToClipboard)TestHelpers.Field(form, "CopyToClipboard")).Controls[0].Text);
            }
        }

        [Fact]
        public void CopiedChartStaysOnTheClipboard()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                Application.DoEvents();
                WhenShown<FrmCopyToClipboard>("FrmCopyToClipboard", dialog =>
                {
                    ((ListBox)TestHelpers.Field(dialog, "listBox1")).SelectedItem = CGlobals.CopyToClipboard.ScSmithChart;
                    TestHelpers.Call(dialog, "buttonOK_Click", dialog, EventArgs.Empty);
                    return true;
                });
                TestHelpers.Call(form, "menuItemCopyToClipboard_Click", form, EventArgs.Empty);
                Application.DoEvents();

                Assert.Equal(0, CGlobals.iCopyToClipboard);
                Assert.True(Clipboard.ContainsImage());
                // Asked for its data, the clipboard serialises the image: a disposed one throws.
                Clipboard.GetText();
            }
        }

        [Fact]
        public void SettingsOkSwitchesAndIsKeptForTheNextStart()
        {
            // The Y plane starts switched off, so the assert after OK shows the dialog's change.
            CSettings.SetYPlaneOnOff(false);
            try
            {
                using (FrmSettings dialog = new FrmSettings())
                {
                    dialog.Show();
                    CheckBox[] boxes = (CheckBox[])TestHelpers.Field(dialog, "checkBoxes");
                    boxes[2].Checked = true;
                    boxes[4].Checked = false;
                    ((TextBox)TestHelpers.Field(dialog, "textBoxZ0")).Text = "75";
                    TestHelpers.Call(dialog, "buttonOK_Click", dialog, EventArgs.Empty);
                }
                Assert.True(CSettings.GetYPlaneOnOff());
                Assert.Equal(75, CElement.Z0);
                // What the next start reads: every setting kept, and the start mode.
                Settings next = new Settings();
                Assert.Equal("The field must contain a value.", next.MessageFieldMustContainAValue);
                Assert.False(next.StartModeSmithChart);
                using (FormMain form = new FormMain())
                {
                    form.Show();
                    // With StartModeSmithChart false, the main form starts in the SPLOT mode.
                    Assert.Equal(CConstants.SPLOT, CGlobals.Mode);
                }
            }
            finally
            {
                // The defaults are restored and saved, so the next test run does not start in the
                // changed mode or with Z0 = 75.
                Settings.Default.DefaultZ0 = 50;
                Settings.Default.StartModeSmithChart = true;
                Settings.Default.Save();
            }
        }
    }
}
