/*
 * Tests cover the export to a spreadsheet from the graph window and the File > LOG_OPEN import,
 * with results read back cell by cell through Ui.Cell. The export reads IMUDef's seven static log
 * lists, which are cleared first so that only the rows added here are written. LOG_OPEN is driven
 * by presetting the form's OpenFileDialog and pressing its Open button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IMUsimulator.Properties;
using Xunit;

namespace IMUsimulator.Tests
{
    /// <summary>The Excel export of the graph window and File > LOG_OPEN, through the spreadsheet stand-in.</summary>
    public class SpreadsheetTests
    {
        [Fact]
        public void ExportPutsTheSamplesUnderTheHeaders()
        {
            MainForm main = Ui.StartMain("none");
            var boxes = Ui.Answer(DialogResult.OK);
            try
            {
                Ui.Click(main, main.menuMain, "Graph");
                RealGraphFrom graph = (RealGraphFrom)main.ActiveMdiChild;
                foreach (var list in new System.Collections.IList[] { IMUDef.LogComm, IMUDef.LogAcceleration, IMUDef.LogAxisAngleVel, IMUDef.LogAngle, IMUDef.LogDirectionVelocity, IMUDef.LogDirectionPosition, IMUDef.LogGPS })
                    list.Clear();
                Ui.Call(graph, "ExcelExport_Click");
                Assert.Equal(new[] { Resources.Chart_MonStopMSG02_H }, boxes);

                // Two rows are added to every list, and each entry goes into all seven lists at
                // the same index so the rows line up.
                for (int i = 0; i < 2; i++)
                {
                    IMUDef.LogComm.Add(new CommData("2026/12/13(Sun) 10:00:00.000", 68, (ushort)(i + 7), 0x0E73));
                    IMUDef.LogAcceleration.Add(new Acceleration(0.5, 1.5, 9.8));
                    IMUDef.LogAxisAngleVel.Add(new AxisAngleVelocity(1, 2, 3));
                    IMUDef.LogAngle.Add(new Angle(12.345, -4, 90));
                    IMUDef.LogDirectionVelocity.Add(new DirectionVelocity(10, 0, 0));
                    IMUDef.LogDirectionPosition.Add(new DirectionPosition(1, 0, 0));
                    IMUDef.LogGPS.Add(new GPS(3600000, 35.5, 139.25, 100, 90, 36, 8, 1));
                }
                Ui.Call(graph, "ExcelExport_Click");
                Ui.Pump(300);
                // Row 1 holds the title, row 2 the headers (the first data header in column 5, the
                // first GPS header in column 14) and the samples start at row 3.
                Assert.Equal(Resources.Chart_Title01, Ui.Cell(1, 1));
                Assert.Equal(Resources.Chart_EXCEL_HeaderTitle01, Ui.Cell(2, 5));
                Assert.Equal(Resources.Chart_EXCEL_HeaderTitleGPS1, Ui.Cell(2, 14));
                // Column 1 holds a running number from 1, column 3 the counter (7 + 1 = 8 on the
                // second row), and the acceleration Z value 9.8 is written with three decimals as
                // "9.800".
                Assert.Equal("1", Ui.Cell(3, 1));
                Assert.Equal("8", Ui.Cell(4, 3));
                Assert.Equal("9.800", Ui.Cell(3, 7));
                Assert.Equal("12.345", Ui.Cell(4, 11));
                Assert.Equal("139.25", Ui.Cell(4, 16));
            }
            finally { main.Close(); }
        }

        [Fact]
        public void LogOpenShowsTheChosenFile()
        {
            string csv = Path.Combine(Path.GetTempPath(), "imu-log-test.csv");
            // The quoted field "-2,5" holds a comma, which must stay inside one cell.
            File.WriteAllText(csv, "No,Roll\n1,12.5,\"-2,5\"\n");
            MainForm main = Ui.StartMain("none");
            try
            {
                Ui.Get<OpenFileDialog>(main, "openFileDialog").FileName = csv;
                // Pressing Open accepts the preset FileName when the dialog appears.
                Ui.OnForm<Form>(f => Ui.All(f).OfType<Button>().First(b => b.Text == "Open").PerformClick());
                Ui.Click(main, main.menuMain, "LOG_OPEN");
                Ui.Pump(300);
                // Here Ui.Cell(0, 1) is the first line's second field, so rows and columns count
                // from 0 for the opened file.
                Assert.Equal("Roll", Ui.Cell(0, 1));
                Assert.Equal("12.5", Ui.Cell(1, 1));
                Assert.Equal("-2,5", Ui.Cell(1, 2));
            }
            finally
            {
                main.Close();
                File.Delete(csv);
            }
        }
    }
}
