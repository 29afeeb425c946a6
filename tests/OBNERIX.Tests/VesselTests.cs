/*
 * Vessel tests press V for the vessels menu and one letter per starship, then read the player
 * field and the spoken clips.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>The Vessels menu: taking command of another starship.</summary>
    public class VesselTests
    {
        [Theory]
        [InlineData(Keys.D, 3, "DS9")]
        [InlineData(Keys.K, 4, "Mckinley")]
        [InlineData(Keys.F, 5, "Defiant")]
        [InlineData(Keys.E, 6, "Enterprise")]
        [InlineData(Keys.O, 7, "Monarchy")]
        [InlineData(Keys.Y, 8, "Seleya")]
        [InlineData(Keys.N, 9, "Sovereign")]
        public void VesselKeyTakesCommandAndAnnouncesTheVessel(Keys key, int player, string name)
        {
            using (var d = new Driver().Start())
            {
                d.Keys(Keys.V);
                d.Clear();
                d.Keys(key);
                // Each key maps to one player index from 3 to 9. The Defiant is 5, the value Start
                // leaves in command.
                Assert.Equal(player, d.Get<int>("player"));
                Assert.Equal(new[] { @"System\Vessel_" + name + ".wav", @"System\Menu_Main.wav" }, d.Speech);
            }
        }

        [Fact]
        public void ADestroyedVesselIsRefused()
        {
            using (var d = new Driver().Start())
            {
                // SetKilled marks the Enterprise destroyed before the menu opens.
                d.Get<Federation>("enterprise").SetKilled(true);
                d.Keys(Keys.V);
                d.Clear();
                d.Keys(Keys.E);
                Assert.Equal(5, d.Get<int>("player"));
                // The refusal speaks Status_Destroyed, then the vessel still in command, and
                // leaves the player at 5.
                Assert.Equal(new[] { @"System\Status_Destroyed.wav", @"System\Vessel_Defiant.wav", @"System\Menu_Main.wav" }, d.Speech);
            }
        }
    }
}
