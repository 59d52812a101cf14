using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELRINIX.Misc;
using BELRINIX.Properties;
using Microsoft.VisualBasic.PowerPacks;
using Xunit;

namespace BELRINIX.Tests
{
    public class DiagramTests
    {
        /// <summary>
        /// The centre of the head's picture, in the coordinates of the picture's parent.
        /// </summary>
        static Point Centre()
        {
            PictureBox picture = BELRINIXStatic.PTUpicBox;
            return new Point(picture.Left + picture.Width / 2, picture.Top + picture.Height / 2);
        }

        /// <summary>
        /// Each axis may be off by up to 2 pixels, and a failure shows both points.
        /// </summary>
        static void Near(Point expected, Point actual)
        {
            Assert.True(Math.Abs(expected.X - actual.X) <= 2 && Math.Abs(expected.Y - actual.Y) <= 2, expected + " ~ " + actual);
        }

        [Fact]
        public void PathDotsStandAtTheirAngleAndDistanceAndMoveWithThePicture()
        {
            Interface window = Support.Start();
            Support.Ui(() =>
            {
                Path north = new Path("1", 6000, 1500, TimeSpan.FromSeconds(5), 'R', 'U', new Reflector("Small", 1000, 6000, 90) { Distance = 100 });
                // Math.Round(90 / 0.0514) = 1751 more pan steps puts this dot a quarter turn from
                // north, at the east. The menu then reads "Pan : 1751", and the tilt of 1500 shows
                // as 0.
                Path east = new Path("2", 6000 + Math.Round(90 / 0.0514), 1500, TimeSpan.FromSeconds(5), 'R', 'U', new Reflector("Large", 3000, 10000, 95) { Distance = 50 });
                BELRINIXStatic.PathList.Add(north);
                BELRINIXStatic.PathList.Add(east);
                // A dot takes its size after it is placed, so its first drawing is off by the change.
                window.createImage();

                ShapeContainer layout = Support.Field<ShapeContainer>(window, "circleLayout");
                // The last shape in the collection is the outer ring, drawn at the back.
                OvalShape outer = (OvalShape)layout.Shapes[layout.Shapes.Count - 1];
                int radius = outer.Width / 2;
                Point centre = Centre();
                Near(new Point(centre.X, centre.Y - radius), north.getCoords());
                // The path at distance 100 lies on the outer ring, and the one at 50 lies halfway
                // between the centre and the ring.
                Near(new Point(centre.X + radius / 2, centre.Y), east.getCoords());
                Assert.Equal(new[] { "Type : Large", "Distance : 50", "Pan : 1751", "Tilt : 0" },
                    east.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));

                // After the picture moves 40 to the left, createImage must place the dots around
                // its new centre.
                BELRINIXStatic.PTUpicBox.Left -= 40;
                window.createImage();
                Near(new Point(Centre().X, Centre().Y - radius), north.getCoords());
                // Reset_Click must bring the picture back to where it first stood.
                Support.Call(window, "Reset_Click", null, EventArgs.Empty);
                Near(centre, Centre());

                // After the window grows the diagram stays centred in its panel.
                Control scanner = Support.Field<Control>(window, "Scanner");
                window.Size = new Size(window.Width + 300, window.Height + 200);
                // Waits so that the layout can follow the new size before the centre is measured.
                Support.Pump(() => false, 300);
                Near(new Point(scanner.Width / 2, scanner.Height / 2), Centre());
            });
        }

        [Fact]
        public void MapFromTheServerLiesBehindTheDiagramAndTheDiagramDrawsWithoutIt()
        {
            Interface window = Support.Start();
            // Each test process gets a port from 18000 to 18999 taken from its process id, so runs
            // in parallel do not share one server.
            int port = 18000 + Process.GetCurrentProcess().Id % 1000;
            Environment.SetEnvironmentVariable("STATICMAP_URL", "http://127.0.0.1:" + port + "/staticmap");
            ProcessStartInfo info = new ProcessStartInfo("python3", "-u " + Support.Root + "/stubs/mapserver.py --port " + port) { UseShellExecute = false, RedirectStandardOutput = true };
            // The Python server is started without this process's LD_PRELOAD, so a library
            // preloaded here is not loaded into it.
            info.EnvironmentVariables.Remove("LD_PRELOAD");
            Process server = Process.Start(info);
            // Reading the server's first output line waits until it is up before any map is asked
            // for.
            server.StandardOutput.ReadLine();
            Panel diagram = Support.Field<Panel>(window, "diagramPanel");
            ShapeContainer layout = Support.Field<ShapeContainer>(window, "circleLayout");
            try
            {
                Support.Ui(() =>
                {
                    MiscSet.Default.useMap = true;
                    BELRINIXStatic.PathList.Add(new Path("1", 6000, 1500, TimeSpan.FromSeconds(5), 'R', 'U', new Reflector { Distance = 100 }));
                    // At distance 100 the map fits the panel and becomes the panel's background.
                    Assert.NotNull(diagram.BackgroundImage);

                    // Too wide for the panel: the map goes inside the outer ring.
                    BELRINIXStatic.PathList.Add(new Path("2", 6000, 1500, TimeSpan.FromSeconds(5), 'R', 'U', new Reflector { Distance = 300 }));
                    Assert.Null(diagram.BackgroundImage);
                    Image inside = ((OvalShape)layout.Shapes[layout.Shapes.Count - 1]).BackgroundImage;
                    Assert.Equal(new Size(600, 600), inside.Size);
                });
            }
            finally
            {
                // The server is stopped in finally, so it does not outlive a failing assert.
                server.Kill();
                server.WaitForExit();
            }
            Support.Ui(() =>
            {
                // With the server gone, redrawing must leave the ring without an image while still
                // building the whole diagram, more than 10 shapes.
                window.createImage();
                Assert.Null(((OvalShape)layout.Shapes[layout.Shapes.Count - 1]).BackgroundImage);
                Assert.True(layout.Shapes.Count > 10);
            });
        }
    }
}
