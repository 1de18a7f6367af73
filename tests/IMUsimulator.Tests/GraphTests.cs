/*
 * Tests drive the graph child window: opening it through the main menu, logging live samples up to
 * the set limit, and calling its private export handlers through Ui.Call. The KML test runs on a
 * graph that is not connected (port "none") and fills IMUDef.LogGPS directly. It points the viewer
 * setting at a shell script that records the path it receives. Logs and settings are static and
 * shared, so each test clears or restores what it uses.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IMUsimulator.Properties;
using Xunit;

namespace IMUsimulator.Tests
{
    /// <summary>The graph window's log, exports and tools, through RealGraphFrom's own handlers.</summary>
    public class GraphTests
    {
        /// <summary>
        /// The Graph menu item opens a RealGraphFrom as an MDI child, and Single fails if none or
        /// more than one is open.
        /// </summary>
        private static RealGraphFrom OpenGraph(MainForm main)
        {
            Ui.Click(main, main.menuMain, "Graph");
            return main.MdiChildren.OfType<RealGraphFrom>().Single();
        }

        [Fact]
        public void LogStopsAtItsLimitAndEnablesTheExports()
        {
            using (DeviceEnd device = new DeviceEnd())
            {
                MainForm main = Ui.StartMain(DeviceEnd.ProgramPort);
                var boxes = Ui.Answer(DialogResult.OK);
                try
                {
                    RealGraphFrom graph = OpenGraph(main);
                    // With a log time of 1, the assertions below expect logging to stop after 50
                    // samples.
                    Ui.Get<ScaleControl>(graph, "scalecon").numLogTime.Value = 1;
                    // Prepares the device end to answer the version query that comes before
                    // logging starts.
                    device.AnswerVersion();
                    Ui.Click(graph, graph.menuChart, "LogStart");
                    Assert.True(IMUDef.IsGraph);
                    // Export tools stay disabled while logging runs and are enabled only after it
                    // stops.
                    Assert.False(graph.menuChart.Tools["EXCEL"].SharedProps.Enabled);
                    for (ushort i = 1; i <= 60; i++)
                        device.Send(0x10, new Sample { Counter = i, GpsTime = 1000u * (i / 20u) }.Bytes());
                    // Reaching the limit ends the log with a message box, which serves as the
                    // signal that logging has stopped.
                    Assert.True(Ui.PumpUntil(() => boxes.Count > 0));
                    Assert.Equal(Resources.Chart_MonStopMSG07_H, boxes[0]);
                    Assert.Equal(50, IMUDef.LogComm.Count);
                    Assert.False(IMUDef.IsGraph);
                    Assert.True(graph.menuChart.Tools["EXCEL"].SharedProps.Enabled);
                    Assert.True(graph.menuChart.Tools["KMLExport"].SharedProps.Enabled);
                }
                finally { main.Close(); }
            }
        }

        [Fact]
        public void KmlHoldsOneCoordinatePerNewGpsTimeAndGoesToTheViewer()
        {
            string dir = Path.Combine(Path.GetTempPath(), "imu-kml-test");
            Directory.CreateDirectory(dir);
            string viewer = Path.Combine(dir, "viewer.sh");
            // The script writes its first argument to viewer.out, so the test can see which path
            // the viewer was given.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > \"" + dir + "/viewer.out\"\n");
            // The script needs execute permission before the program can launch it as the viewer.
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Settings.Default.KMLFilePath = dir;
            Settings.Default.GoolEarthPath = viewer;
            MainForm main = Ui.StartMain("none");
            var boxes = Ui.Answer(DialogResult.OK);
            try
            {
                RealGraphFrom graph = OpenGraph(main);
                // An empty GPS log makes the export show ERRMSG01, and no file is written.
                IMUDef.LogGPS.Clear();
                Ui.Call(graph, "KMLExport_Click");
                Assert.Equal(new[] { Resources.Chart_KMLEXPORT_ERRMSG01_H }, boxes);

                // The latitude encodes the time (35 + t/1e6, so 1000 gives 35.001), which shows
                // which entries became coordinates. The entry at time 0 and the repeated times
                // give no extra lines, so seven entries yield three coordinates.
                foreach (uint t in new uint[] { 0, 1000, 1000, 2000, 2000, 2000, 3000 })
                    IMUDef.LogGPS.Add(new GPS(t, 35 + t / 1e6, 139, 100, 0, 36, 8, 1));
                Ui.Call(graph, "KMLExport_Click");
                Assert.Equal(Resources.Chart_KMLEXPORTMSG01_H, boxes[1]);
                string kml = Path.Combine(dir, "IMUGPSData.kml");
                // Coordinate lines start with the longitude followed by the latitude, which is why
                // they are picked out by the prefix "139,".
                string[] coordinates = File.ReadAllLines(kml).Where(l => l.StartsWith("139,")).ToArray();
                Assert.Equal(new[] { "139,35.001,", "139,35.002,", "139,35.003," }, coordinates);

                // The file is deleted so that its reappearance proves GoogleEarth_Click writes the
                // KML again before launching the viewer.
                File.Delete(kml);
                Ui.Call(graph, "GoogleEarth_Click");
                Assert.True(Ui.PumpUntil(() => File.Exists(Path.Combine(dir, "viewer.out"))));
                Assert.True(File.Exists(kml));
                Assert.True(Ui.PumpUntil(() => File.ReadAllText(Path.Combine(dir, "viewer.out")).Trim() == kml));
            }
            finally
            {
                Settings.Default.GoolEarthPath = "";
                main.Close();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PrintScreenShowsItsMessage()
        {
            MainForm main = Ui.StartMain("none");
            var boxes = Ui.Answer(DialogResult.OK);
            try
            {
                RealGraphFrom graph = OpenGraph(main);
                Ui.Click(graph, graph.menuChart, "PrintScreen");
                Assert.Equal(new[] { Resources.Chart_MonStopMSG04_H }, boxes);
            }
            finally { main.Close(); }
        }
    }
}
