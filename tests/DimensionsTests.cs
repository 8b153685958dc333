/*
 * Checks the Dimensions button: point counts from corners and rasters, the raster floor of 1, the
 * preview drawn on the stage box, and the error path when a corner is blank.
 */
using System.Windows.Forms;
using Xunit;

namespace EldaVio.Tests
{
    public class DimensionsTests
    {
        [Fact]
        public void PointCountsAreTheSpanOverTheRasterTruncated()
        {
            using (var window = new MainWindow(false))
            {
                // X gives (30000 − 20000) / 100 = 100 points; Y gives (20550 − 20000) / 100 = 5.5,
                // truncated to 5.
                window.Grid(20000, 20000, 30000, 20550, 100);

                Assert.Equal("100", window.Text("txtXPoints"));
                Assert.Equal("5", window.Text("txtYPoints"));
            }
        }

        [Fact]
        public void AZeroRasterIsForcedToOneAndAReversedSpanGivesOnePoint()
        {
            using (var window = new MainWindow(false))
            {
                // Raster 0 is rewritten as 1. X then gives (20010 − 20000) / 1 = 10 points, while
                // Y, whose second corner lies below the first, counts 1 point rather than a
                // negative number.
                window.Grid(20000, 30000, 20010, 20000, 0);

                Assert.Equal("1", window.Text("txtXRaster"));
                Assert.Equal("1", window.Text("txtYRaster"));
                Assert.Equal("10", window.Text("txtXPoints"));
                Assert.Equal("1", window.Text("txtYPoints"));
            }
        }

        [Fact]
        public void ThePreviewMapsTheAreaOntoTheStageBox()
        {
            using (var window = new MainWindow(false))
            {
                window.Grid(20000, 10000, 30000, 30000, 100);

                // The stage runs from 0 to 50000 µm over the box, with Y upwards: 20000 to 30000 µm
                // on 87 px give 34 px in and 17 px wide.
                TextBox box = window.Control<TextBox>("txtArea");
                TextBox area = window.Control<TextBox>("txtImg");
                Assert.Equal(87, box.Width);
                Assert.Equal(box.Left + 34, area.Left);
                Assert.Equal(17, area.Width);
                // With Y upwards, the top of the area lies (50000 − 30000) / 50000 = 0.4 of the
                // box height down, and its 20000 µm span is also 0.4 of that height.
                Assert.Equal((int)(box.Top + 0.4 * box.Height), area.Top);
                Assert.Equal((int)(0.4 * box.Height), area.Height);
            }
        }

        [Fact]
        public void AClearedCoordinateKeepsThePreviewAndShowsAnError()
        {
            using (var window = new MainWindow(false))
            {
                window.Grid(20000, 10000, 30000, 30000, 100);
                TextBox area = window.Control<TextBox>("txtImg");
                int left = area.Left;
                window.Set("txtX1", "");

                // With txtX1 empty, Paint leaves the preview where it was instead of failing.
                // Dimensions then reports the error and keeps the earlier point count of 100.
                window.Handle("frmT2dImg_Paint");
                Assert.Equal(left, area.Left);
                window.Handle("cmdCalcDim_Click");
                Assert.Equal("Error: Enter valid numbers", window.Form.Status.Text);
                Assert.Equal("100", window.Text("txtXPoints"));
            }
        }
    }
}
