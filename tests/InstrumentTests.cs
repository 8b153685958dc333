/*
 * Drives the main form with the instrument started and reads the results from IRC's static fields,
 * the form's controls and the image files a scan writes. Instrument events arrive while PumpUntil
 * runs the message loop, so each check of a value they set waits there first. The tests cover
 * stage moves and the edge buttons that copy them, the file dialog, a full scan, refused starts,
 * stopping, Escape, the restart of a stalled acquisition and the status bar arithmetic. Each test
 * disposes its MainWindow, which releases the instrument and deletes the test's folder.
 */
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

                // The position comes back through the instrument's events, so the test waits for
                // equality rather than asserting it at once; the half micrometre in X must come
                // back unchanged.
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
                // Each edge button copies the last reported position into its corner box, so X1
                // and Y1 take the first move and X2 and Y2 the second. Whole values show with no
                // decimal part.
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
                // This fires once a visible form other than the main one exists. It stops itself,
                // writes the full path into the dialog's editable combo box and presses the
                // dialog's accept button.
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
                // The call blocks in the modal dialog until the tick closes it. The timer is a
                // Windows Forms one, so it fires from that dialog's message loop on this thread.
                window.Handle("cmdFile_Click");
                answer.Dispose();

                // The ".img" extension of the chosen name is stripped before the name reaches
                // txtImageName.
                Assert.Equal(Path.Combine(window.Folder, "tissue"), window.Text("txtImageName"));
            }
        }

        [Fact]
        public void AScanWritesOneSpectrumPerGridPointInScanOrder()
        {
            using (var window = new MainWindow(true))
            {
                // X spans 300 µm and Y spans 200 µm at a 100 µm raster, giving 3 × 2 = 6 points.
                window.Grid(20000, 20000, 20300, 20200, 100);
                Assert.Equal("3", window.Text("txtXPoints"));
                Assert.Equal("2", window.Text("txtYPoints"));

                string image = window.Scan("grid");

                float[][] spectra = Spectra(image, 6);
                for (int i = 0; i < 6; i++)
                {
                    // The stand-in instrument's bins tell the position a spectrum was taken at.
                    double y = (spectra[i][1] - spectra[i][0]) * 10000;
                    // The formula reads bins holding x / 1000 + y / 10000 and that value plus y /
                    // 10000. For x = 20100 and y = 20000 the bins are 22.1 and 24.1, giving y = 2
                    // × 10000 = 20000 and x = 22100 − 2000 = 20100.
                    double x = (spectra[i][0] * 1000) - (y / 10);
                    // Index i walks X first: i % 3 is the column and i / 3 the row, so spectrum 4
                    // was taken at (20100, 20100). Positions are compared to one decimal place.
                    Assert.Equal(20000 + (i % 3) * 100, x, 1);
                    Assert.Equal(20000 + (i / 3) * 100, y, 1);
                }
                // The stage is left at the last grid point, column 2 of row 1.
                Assert.Equal(20200, IRC.CurXPos);
                Assert.Equal(20100, IRC.CurYPos);

                window.Handle("tmrFormUpdate_Elapsed");
                Assert.Equal("Scan completed ", window.Form.Status.Text);
                Assert.Equal(" x: 3  y: 2", window.Control<StatusBarPanel>("Position").Text);
                Assert.StartsWith("T: 00:00:0", window.Form.RestTime.Text);
                // The status handler reports the finished scan and clears Finished again.
                Assert.False(IRC.Finished);
            }
        }

        [Fact]
        public void AScanWithoutAFileNameOrWithABlankRasterDoesNotStart()
        {
            using (var window = new MainWindow(true))
            {
                // A name with nothing before the extension is refused before any file is made, and
                // so is the blank raster below.
                window.Set("txtImageName", ".img");
                window.Handle("cmdAcq_Click");

                Assert.Equal("Error: Select valid file", window.Form.Status.Text);
                Assert.False(IRC.Running);
                Assert.Empty(Directory.GetFiles(window.Folder));

                window.Set("txtImageName", Path.Combine(window.Folder, "blank"));
                window.Set("txtYRaster", "");
                window.Handle("cmdAcq_Click");

                Assert.Equal("Error: Enter valid numbers", window.Form.Status.Text);
                Assert.False(IRC.Running);
                Assert.Empty(Directory.GetFiles(window.Folder));
            }
        }

        [Fact]
        public void StopAcqEndsTheScanAfterTheCurrentPoint()
        {
            using (var window = new MainWindow(true))
            {
                // A 10000 µm span at a 10 µm raster makes 1000 × 1000 points, far more than the
                // scan reaches before it is stopped.
                window.Grid(10000, 10000, 20000, 20000, 10);
                window.Set("txtImageName", Path.Combine(window.Folder, "stopped"));
                window.Handle("cmdAcq_Click");
                MainWindow.PumpUntil(() => IRC.xc > 2);

                // While the scan runs, the same button is "Stop Acq.".
                window.Handle("cmdAcq_Click");
                Assert.True(IRC.AcqStop);
                MainWindow.PumpUntilScanEnds();

                // Each point adds 400 bytes to the image, so this counts the points written; at
                // least the three passed before the stop must be there.
                int written = (int)new FileInfo(Path.Combine(window.Folder, "stopped.img")).Length / 400;
                Assert.InRange(written, 3, 999999);
                window.Handle("tmrFormUpdate_Elapsed");
                Assert.Equal("Scan aborted on user request", window.Form.Status.Text);
            }
        }

        [Fact]
        public void EscapeAtAFocusedButtonReachesTheForm()
        {
            using (var window = new MainWindow(false))
            {
                IRC.AcqStop = false;
                Button button = window.Control<Button>("cmdAcq");
                // 0x0100 is WM_KEYDOWN. The message goes straight to the button's protected
                // WndProc, from where the key has to reach the form and set AcqStop.
                var key = Message.Create(button.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);

                typeof(Control).GetMethod("WndProc", MainWindow.Members).Invoke(button, new object[] { key });

                Assert.True(IRC.AcqStop);
            }
        }

        [Fact]
        public void AStalledAcquisitionIsRestartedOnTheFifthTick()
        {
            using (new MainWindow(true))
            {
                // The program's own sink is swapped for a probe, so that a restart can be seen
                // and no scan moves on.
                FieldInfo cookie = typeof(IRC).GetField("acqCookie", BindingFlags.NonPublic | BindingFlags.Static);
                IRC.Instr.UnsubscribeFromAcquisitionEvents((uint)cookie.GetValue(null));
                var probe = new AcquisitionProbe();
                uint probeCookie;
                IRC.Instr.SubscribeToAcquisitionEvents(probe, out probeCookie);
                // Only the explicit calls below tick. AcqTrigger set with TimerTicks at 0 stands
                // for an acquisition that waits on a result that never comes.
                IRC.UpdateTimer.Stop();
                IRC.AcqTrigger = true;
                IRC.TimerTicks = 0;
                MethodInfo tick = typeof(IRC).GetMethod("UpdateTimer_Tick", BindingFlags.NonPublic | BindingFlags.Static);

                // Four ticks only count up. The fifth resets the count, keeps AcqTrigger set and
                // starts a new sequence, which the probe then sees.
                for (int i = 0; i < 4; i++)
                {
                    tick.Invoke(null, new object[] { null, EventArgs.Empty });
                }
                Assert.Equal(4, IRC.TimerTicks);
                tick.Invoke(null, new object[] { null, EventArgs.Empty });

                Assert.Equal(0, IRC.TimerTicks);
                Assert.True(IRC.AcqTrigger);
                MainWindow.PumpUntil(() => probe.Started == 1);

                // The program's sink is subscribed again and its new cookie stored in acqCookie,
                // so any later unsubscribe through that field finds it.
                IRC.Instr.UnsubscribeFromAcquisitionEvents(probeCookie);
                uint programCookie;
                IRC.Instr.SubscribeToAcquisitionEvents(IRC.AcqEvent, out programCookie);
                cookie.SetValue(null, programCookie);
            }
        }

        [Fact]
        public void TheStatusBarShowsPositionAndRemainingTime()
        {
            using (var window = new MainWindow(false))
            {
                // This sets a 100 × 100 grid of 10000 points, with the scan at its first point.
                IRC.xp = 100;
                IRC.yp = 100;
                IRC.xc = 1;
                IRC.yc = 1;
                window.Form.RestTime.Text = "00:00";
                window.Handle("UpdateStatus");
                // At the first point no rate is known yet.
                Assert.Equal(" x: 1  y: 1", window.Control<StatusBarPanel>("Position").Text);
                Assert.Equal("00:00", window.Form.RestTime.Text);

                // 100 points in 50 s: 0.5 s × 10000 − 50 s.
                IRC.yc = 2;
                IRC.AcqDiffTime = TimeSpan.FromSeconds(50);
                window.Handle("UpdateStatus");
                // 5000 s − 50 s = 4950 s, shown as 01:22:30.
                Assert.Equal(" 01:22:30", window.Form.RestTime.Text);

                // At the last point the elapsed time is shown.
                IRC.xc = 100;
                IRC.yc = 100;
                IRC.AcqDiffTime = TimeSpan.FromSeconds(3725);
                window.Handle("UpdateStatus");
                // 3725 s is 1 h 2 min 5 s.
                Assert.Equal(" 01:02:05", window.Form.RestTime.Text);
            }
        }

        /// <summary>
        /// Splits the image's raw bytes into count equal float arrays. The length must divide by
        /// count × 4, and each spectrum needs at least two bins. For example, 2400 bytes for 6
        /// spectra give 100 bins each, with spectrum i starting at byte i × 400.
        /// </summary>
        private static float[][] Spectra(string image, int count)
        {
            byte[] bytes = File.ReadAllBytes(image);
            Assert.Equal(0, bytes.Length % (count * 4));
            int bins = bytes.Length / (count * 4);
            Assert.True(bins >= 2);
            var spectra = new float[count][];
            for (int i = 0; i < count; i++)
            {
                spectra[i] = new float[bins];
                Buffer.BlockCopy(bytes, i * bins * 4, spectra[i], 0, bins * 4);
            }
            return spectra;
        }

        /// <summary>An acquisition sink of the test's own, counting the sequences started.</summary>
        public class AcquisitionProbe : IPBAcquisitionEvents
        {
            /// <summary>
            /// volatile makes each PumpUntil pass read the current count rather than a cached one.
            /// </summary>
            public volatile int Started;

            public void AcquisitionSequenceStarted(int result)
            {
                Started++;
            }

            public void SpectrumAcquisitionUpdate(IPBSpectrum spectrum)
            {
                // The probe keeps no spectrum, so it releases each delivered one at once.
                Marshal.ReleaseComObject(spectrum);
            }

            public void SpectrumAcquisitionComplete(int result, IPBSpectrum spectrum)
            {
                Marshal.ReleaseComObject(spectrum);
            }

            public void AcquisitionSequenceComplete(int result, uint spectra)
            {
            }

            public void AcquisitionInhibitionChanged(InhibitionStatusEnum state)
            {
            }
        }
    }
}
