/*
 * Tests cover COMSettingDlg and the settings it writes: the unit boxes, the save path with its Yes
 * confirmation, and the effect of choosing the RAW200 product on the running main form. A final
 * test switches the UI culture to Japanese and compares shown texts with the Japanese resources.
 * The persisted Settings.Default values changed here are restored in finally blocks because every
 * other test reads them.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IMUsimulator.Properties;
using Xunit;

namespace IMUsimulator.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void UnitBoxStoresANumberOnEnterAndRefusesText()
        {
            // The dialog lists serial ports when it is built, so the port setting is set to the
            // test port before construction.
            Settings.Default.COMPort = DeviceEnd.ProgramPort;
            COMSettingDlg dlg = new COMSettingDlg();
            dlg.Show();
            try
            {
                TextBox accel = Ui.Get<TextBox>(dlg, "txtUnitAccel");
                Assert.Equal("1000", accel.Text);
                Assert.Contains(DeviceEnd.ProgramPort, Ui.Get<ComboBox>(dlg, "cmbComPort").Items.Cast<string>());

                accel.Text = "2000";
                // The value is stored only when Return is pressed in the box, not when its text
                // changes.
                Ui.Call(dlg, "txtUnit_KeyDown", accel, new KeyEventArgs(Keys.Return));
                Assert.Equal(2000, Settings.Default.AccelerationUnit);

                var boxes = Ui.Answer(DialogResult.OK);
                accel.Text = "abc";
                // Text that is not a number shows one message box and leaves the stored 2000
                // unchanged.
                Ui.Call(dlg, "txtUnit_KeyDown", accel, new KeyEventArgs(Keys.Return));
                Assert.Single(boxes);
                Assert.Equal(2000, Settings.Default.AccelerationUnit);
            }
            finally
            {
                Settings.Default.AccelerationUnit = 1000;
                dlg.Close();
            }
        }

        [Fact]
        public void SaveKeepsAStoredLanguageThatIsNotListed()
        {
            Settings.Default.COMPort = DeviceEnd.ProgramPort;
            // fr-FR is not among the languages the dialog offers, yet saving must keep it rather
            // than replace it with a listed one.
            Settings.Default.SelectLanguage = "fr-FR";
            COMSettingDlg dlg = new COMSettingDlg();
            dlg.Show();
            try
            {
                // Saving asks for confirmation, and Yes also becomes the dialog's result.
                Ui.Answer(DialogResult.Yes);
                Ui.Call(dlg, "btnSave_Click", dlg, EventArgs.Empty);
                Assert.Equal(DialogResult.Yes, dlg.DialogResult);
                Assert.Equal("fr-FR", Settings.Default.SelectLanguage);
            }
            finally
            {
                Settings.Default.SelectLanguage = "en-US";
                // Settings are saved again so that the language written during the test does not
                // persist.
                Settings.Default.Save();
                dlg.Close();
            }
        }

        [Fact]
        public void SavedRaw200ReopensThePortAndDisablesTheVelocityMonitor()
        {
            using (DeviceEnd device = new DeviceEnd())
            {
                MainForm main = Ui.StartMain(DeviceEnd.ProgramPort);
                try
                {
                    Assert.True(main.menuMain.Tools["VelocityMonitor"].SharedProps.Enabled);
                    Ui.Answer(DialogResult.Yes);
                    // ComConfig shows the dialog modally, so the dialog is handled from OnForm
                    // while it is open.
                    Ui.OnForm<COMSettingDlg>(dlg =>
                    {
                        Ui.Get<RadioButton>(dlg, "rdoRAW200").Checked = true;
                        Ui.Call(dlg, "btnSave_Click", dlg, EventArgs.Empty);
                    });
                    Ui.Click(main, main.menuMain, "ComConfig");
                    // RAW200 is stored as product type 2, and the velocity monitor is disabled for
                    // that protocol.
                    Assert.Equal(2, Settings.Default.ProductType);
                    Assert.Equal(Protocol.RAW200, IMUDef.ProtocolType);
                    Assert.False(main.menuMain.Tools["VelocityMonitor"].SharedProps.Enabled);
                    // Saving in the dialog reopens the configured port, so the form shows the same
                    // port name again.
                    Assert.True(MainForm.sc.IsOpen());
                    Assert.Equal(DeviceEnd.ProgramPort, Ui.Get<ToolStripStatusLabel>(main, "toolComPort").Text);
                }
                finally
                {
                    Settings.Default.ProductType = 0;
                    IMUDef.ProtocolType = Protocol.BIN50;
                    main.Close();
                }
            }
        }

        [Fact]
        public void JapaneseTextsComeFromTheSatellite()
        {
            CultureInfo ja = new CultureInfo("ja-JP");
            // The culture must be set before the forms are built, because each form loads its
            // texts when it is constructed.
            Thread.CurrentThread.CurrentUICulture = ja;
            try
            {
                MainForm main = Ui.StartMain("none");
                string file = main.menuMain.Tools["File"].SharedProps.Caption;
                main.Close();
                COMSettingDlg dlg = new COMSettingDlg();
                string title = dlg.Text;
                dlg.Dispose();

                Assert.Equal(new ComponentResourceManager(typeof(MainForm)).GetString("resource.Caption", ja), file);
                // Comparing against the invariant text proves that a Japanese resource was found
                // rather than a fallback.
                Assert.NotEqual(new ComponentResourceManager(typeof(MainForm)).GetString("resource.Caption", CultureInfo.InvariantCulture), file);
                Assert.Equal(new ComponentResourceManager(typeof(COMSettingDlg)).GetString("$this.Text", ja), title);
                Assert.NotEqual(Resources.ResourceManager.GetString("Main_MSG01_M", CultureInfo.InvariantCulture), Resources.Main_MSG01_M);
            }
            finally { Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture; }
        }
    }
}
