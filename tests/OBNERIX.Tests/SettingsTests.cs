/*
 * Settings tests open the Settings menu with S, move with Down and toggle with Enter. They then
 * check the spoken option clips, timer and field state, and the saved settings file. The saving
 * test writes the file back in a finally block, so later games start from the same settings.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>The Settings menu, saving settings, and play with menus off.</summary>
    public class SettingsTests
    {
        [Fact]
        public void SettingsItemsToggleAndSpeakTheirNewState()
        {
            using (var d = new Driver().Start())
            {
                d.Keys(Keys.S, Keys.Down);
                d.Clear();
                d.Keys(Keys.Enter, Keys.Down, Keys.Enter, Keys.Down, Keys.Enter);
                // Substring drops the 14 characters of System\Option_ and the 4 of .wav, so
                // System\Option_Bridge_Off.wav becomes Bridge_Off. Down speaks the state of the
                // item it reaches, and Enter speaks the item's new state.
                Assert.Equal(new[] { "Bridge_Off", "Menus_On", "Menus_Off", "Status_Off", "Status_On" },
                    d.Speech.Select(s => s.Substring(14, s.Length - 18)));
                // Turning the bridge off leaves BridgeTimer disabled.
                Assert.False(d.Get<Timer>("BridgeTimer").Enabled);
            }
        }

        [Fact]
        public void SavedSettingsAreLoadedByTheNextGame()
        {
            var file = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Settings", "Settings.dat");
            // The finally block writes back bridge on, menus on and status off, the state the
            // other tests start from, even when an assertion fails.
            try
            {
                using (var d = new Driver().Start())
                {
                    d.Keys(Keys.S, Keys.Down, Keys.Enter, Keys.Down, Keys.Down, Keys.Enter, Keys.Down);
                    d.Clear();
                    d.Keys(Keys.Enter);
                    Assert.Equal(new[] { @"System\Status_Saved.wav" }, d.Speech);
                    // The file holds one line per setting, with line endings normalized. The
                    // toggles above leave it as bridge off, menus on, status on.
                    Assert.Equal("0\n1\n1\n", File.ReadAllText(file).Replace("\r", ""));
                }
                // A new game reads the file written above.
                using (var d = new Driver().Start())
                {
                    Assert.Equal(0, d.Get<int>("bridge"));
                    Assert.Equal(1, d.Get<int>("status"));
                }
            }
            finally { File.WriteAllText(file, "1\n1\n0\n"); }
        }

        [Fact]
        public void WithMenusOffEscLandsOnTheDefaultScreenWhoseHotKeysAct()
        {
            using (var d = new Driver().Start())
            {
                d.Keys(Keys.S, Keys.Down, Keys.Down, Keys.Enter, Keys.Escape);
                // Two Downs reach the menus item and Enter turns menus off. Escape then lands on
                // screen 3.
                Assert.Equal(3, d.Get<int>("screen"));
                d.Clear();
                d.Keys(Keys.W, Keys.Escape, Keys.U, Keys.Escape, Keys.F1);
                // Escape speaks nothing here, while W and U speak their menus and F1 speaks the
                // main menu.
                Assert.Equal(new[] { @"System\Menu_Warp.wav", @"System\Menu_Status.wav", @"System\Menu_Main.wav" }, d.Speech);
            }
        }
    }
}
