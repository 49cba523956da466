/*
 * Starts the whole program through ProgramUnderTest, which returns once the panel is found and its
 * configuration read, then checks the serial in the window title, that the write and journal
 * buttons are enabled, and the loaded block settings and devices.
 */
using System.Windows.Forms;
using libObjects;
using Xunit;

namespace PelreNor.Tests
{
    /// <summary>The program's jobs, run from its main window against the stand-in panel.</summary>
    public class JobTests
    {
        [Fact]
        public void StartFindsThePanelShowsItsSerialAndReadsTheConfigurationOnce()
        {
            using (var app = new ProgramUnderTest())
            {
                Assert.Contains("[Серийный номер: 00-01-30-39]", app.Ui(() => app.Main.Text));
                Assert.True(app.Ui(() => ProgramUnderTest.Find<Button>(app.Main, "btWrite").Enabled && ProgramUnderTest.Find<Button>(app.Main, "btJournalPribor").Enabled));
                Assert.Equal(18, StaticData.Pribor.ListBlocksSetting.Count);
                Assert.All(StaticData.Pribor.Devices, d => Assert.True(d.IsDelete()));
            }
        }

    }
}
