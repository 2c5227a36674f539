/*
 * Checks start-up and connection state without opening any view. Constructing an FdtManager sets
 * up the menus and the string table, and Connect switches the online state. The seven online menus
 * are expected to be enabled only while connected, and Connect only while disconnected.
 */
using System.Linq;
using DRAVEVIO.DTM500.Library;
using Frame;
using HART264;
using Xunit;

namespace HART264.Tests
{
    public class StartUpTests
    {
        private static readonly string[] OnlineMenus = { "Diagnosis", "Simulation", "Calibration", "Resets", "EasySetUp", "LoadFromDevice", "SaveToDevice" };

        /// <summary>
        /// Single throws if the menu name is missing or listed twice.
        /// </summary>
        private static bool Enabled(FdtManager fdt, string name)
        {
            return fdt.Items.Menus.Single(m => m.Name == name).Enabled;
        }

        [Fact]
        public void ConnectEnablesTheOnlineMenusAndDisconnectDisablesThem()
        {
            var fdt = new FdtManager();
            Assert.False(fdt.AlwaysView.IsConnected);
            Assert.All(OnlineMenus, name => Assert.False(Enabled(fdt, name)));
            Assert.True(Enabled(fdt, "Connect"));

            fdt.Connect(true);
            Assert.True(fdt.AlwaysView.IsConnected);
            Assert.All(OnlineMenus, name => Assert.True(Enabled(fdt, name)));
            Assert.False(Enabled(fdt, "Connect"));

            fdt.Connect(false);
            Assert.False(fdt.AlwaysView.IsConnected);
            Assert.All(OnlineMenus, name => Assert.False(Enabled(fdt, name)));
        }

        [Fact]
        public void StartUpSetsTheMenuCaptionsFromTheStringTable()
        {
            // The manager is built only for its side effect: start-up sets the static Constants
            // captions read below.
            new FdtManager();
            Assert.Equal("Parameterize", Constants.MENU_PARAM_SVD);
            Assert.Equal("Diagnosis", Constants.MENU_DIAGNOSIS_SVD);
        }

        [Fact]
        public void StringIdsResolveToTheirText()
        {
            IAlwaysView alwaysView = new FdtManager().AlwaysView;
            Assert.Equal("Simulation", alwaysView.LoadResString("MENU_Simulation"));
        }
    }
}
