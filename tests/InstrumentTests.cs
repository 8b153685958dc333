using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IRCLib;
using Xunit;

namespace EldaVio.Tests
{
    public class InstrumentTests
    {
        [Fact]
        public void AMoveThroughTheInstrumentReachesThePositionHandler()
        {
            using (new MainWindow(true))
            {
                IRC.Instr.MoveSamplePlateAbsolute(12345.5, 23456, 0);

                MainWindow.PumpUntil(() => IRC.CurXPos == 12345.5 && IRC.CurYPos == 23456);
                // A move the scan did not ask for starts no acquisition.
                Assert.False(IRC.AcqTrigger);
            }
        }

        [Fact]
        public void TheEdgeButtonsTakeTheLastReportedStagePosition()
        {
            using (var window = new MainWindow(true))
            {
                IRC.Instr.MoveSamplePlateAbsolute(21000, 22000, 0);
                MainWindow.PumpUntil(() => IRC.CurXPos == 21000);
                window.Handle("cmdX1_Click");
                window.Handle("cmdY1_Click");
                IRC.Instr.MoveSamplePlateAbsolute(28000, 29000, 0);
                MainWindow.PumpUntil(() => IRC.CurXPos == 28000);
                window.Handle("cmdX2_Click");
                window.Handle("cmdY2_Click");

                Assert.Equal(new[] { "21000", "22000", "28000", "29000" },
                    new[] { window.Text("txtX1"), window.Text("txtY1"), window.Text("txtX2"), window.Text("txtY2") });
            }
        }

        [Fact]
        public void TheFileButtonTakesTheChosenNameWithoutExtension()
        {
            using (var window = new MainWindow(false))
            {
                string chosen = Path.Combine(window.Folder, "tissue.img");
                // The save dialog is modal: a timer on this thread fills it in and saves.
                var answer = new Timer { Interval = 100 };
                answer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms)
                    {
                        if (dialog != window.Form && dialog.Visible)
                        {
                            answer.Stop();
                            foreach (Control control in dialog.Controls)
                            {
                                var name = control as ComboBox;
                                if (name != null && name.DropDownStyle == ComboBoxStyle.DropDown)
                                {
                                    name.Text = chosen;
                                }
                            }
                            ((Button)dialog.AcceptButton).PerformClick();
                            return;
                        }
                    }
                };
                answer.Start();
                window.Handle("cmdFile_Click");
                answer.Dispose();

                Assert.Equal(Path.Combine(window.Folder, "tissue"), window.Text("txtImageName"));
            }
        }
    }
}
