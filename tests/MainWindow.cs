using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the static scan state of IRC, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EldaVio.Tests
{
    /// <summary>
    /// The main window as the tests drive it: constructed, its handle made but not shown, and its
    /// own handlers called by name. Load is never run, so the activation check stays as it is and
    /// every test starts behind it; a test that needs the instrument calls IRC.InitInstr as Load
    /// would. The status timer is stopped: a test calls its handler when it wants the status bar.
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        internal const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly frmT2dImg Form = new frmT2dImg();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "EldaVio.Tests." + Guid.NewGuid().ToString("N"));

        public MainWindow(bool withInstrument)
        {
            Form.tmrFormUpdate.Enabled = false;
            IntPtr handle = Form.Handle;
            Directory.CreateDirectory(Folder);
            if (withInstrument)
            {
                IRC.InitInstr();
            }
        }

        public T Control<T>(string name)
        {
            return (T)typeof(frmT2dImg).GetField(name, Members).GetValue(Form);
        }

        public string Text(string textBox)
        {
            return Control<TextBox>(textBox).Text;
        }

        public void Set(string textBox, string text)
        {
            Control<TextBox>(textBox).Text = text;
        }

        /// <summary>Runs one of the form's own event handlers, as its control would.</summary>
        public void Handle(string handler)
        {
            typeof(frmT2dImg).GetMethod(handler, Members).Invoke(Form, new object[] { Form, null });
        }

        /// <summary>Sets the grid as a user does: corners and rasters, then "Dimensions".</summary>
        public void Grid(int x1, int y1, int x2, int y2, int raster)
        {
            Set("txtX1", x1.ToString());
            Set("txtY1", y1.ToString());
            Set("txtX2", x2.ToString());
            Set("txtY2", y2.ToString());
            Set("txtXRaster", raster.ToString());
            Set("txtYRaster", raster.ToString());
            Handle("cmdCalcDim_Click");
        }

        /// <summary>"Start Acq." on the named image, then events pumped until the scan is over.</summary>
        public string Scan(string name)
        {
            Set("txtImageName", Path.Combine(Folder, name));
            Handle("cmdAcq_Click");
            PumpUntil(() => IRC.Running);
            PumpUntilScanEnds();
            return Path.Combine(Folder, name + ".img");
        }

        /// <summary>The scan is over once IRC says so and its image file is closed.</summary>
        public static void PumpUntilScanEnds()
        {
            PumpUntil(() => IRC.Finished && !IRC.fsImage.CanWrite);
        }

        public static void PumpUntil(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "timed out waiting for the instrument");
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        public void Dispose()
        {
            if (IRC.Instr != null)
            {
                // As the Closed handler does, without ending the process.
                IRC.UpdateTimer.Dispose();
                IRC.ReleaseInstr();
                Marshal.ReleaseComObject(IRC.Instr);
                IRC.Instr = null;
            }
            IRC.Running = false;
            IRC.Finished = false;
            Form.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
