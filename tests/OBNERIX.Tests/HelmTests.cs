/*
 * Sets course, impulse and warp through the helm menu and reads them back, either from the
 * immediate confirmation clip or from the Status menu (U with C or W). Each test starts a fresh
 * game on the default level and clears the captured output between the setting keys and the
 * reading, so the comparisons are exact lists.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>Helm: course, impulse and warp, read back through Status.</summary>
    public class HelmTests
    {
        [Fact]
        public void CourseItemIsLaidInAndStatusSpeaksIt()
        {
            using (var d = new Driver().Start())
            {
                // Seven Downs move to the eighth course item, which the status check below reads
                // back as course 90.
                d.Keys(Keys.H, Keys.C, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down);
                d.Clear();
                d.Keys(Keys.Enter);
                Assert.Equal(@"System\Status_Course_Laid_In.wav", d.Speech.First());
                d.Clear();
                d.Keys(Keys.U, Keys.C);
                Assert.Equal(new[] { @"System\Menu_Status.wav", @"System\Status_Course.wav", @"System\90.wav", @"System\Menu_Main.wav" }, d.Speech);
            }
        }

        [Theory]
        [InlineData(Keys.C, Keys.Down, Keys.Enter)]
        [InlineData(Keys.I, Keys.O, Keys.None)]
        public void AStarbaseHasNoCourseOrImpulse(Keys menu, Keys first, Keys second)
        {
            using (var d = new Driver().Start())
            {
                // V then D puts DS9 in command before helm opens. Then either Down and Enter on
                // course, or O on impulse, must be refused.
                d.Keys(Keys.V, Keys.D, Keys.H, menu);
                d.Clear();
                d.Keys(first, second);
                Assert.Contains(@"System\Status_Unavailable.wav", d.Speech);
            }
        }

        [Theory]
        [InlineData(Keys.O, 0.2f, "Status_One_Quarter")]
        [InlineData(Keys.H, 0.4f, "Status_Half")]
        [InlineData(Keys.T, 0.6f, "Status_Three_Quarter")]
        [InlineData(Keys.F, 0.8f, "Status_Full")]
        public void ImpulseKeySetsAndSpeaksTheSpeed(Keys key, float speed, string spoken)
        {
            using (var d = new Driver().Start())
            {
                d.Keys(Keys.H, Keys.I);
                d.Clear();
                d.Keys(key);
                Assert.Equal(new[] { @"System\" + spoken + ".wav", @"System\Menu_Main.wav" }, d.Speech);
                // Impulse is stored as a warp value: one quarter gives 0.2 and full gives 0.8, a
                // step of 0.2 per quarter.
                Assert.Equal(speed, d.Get<Starship>("defiant").GetWarp());
            }
        }

        [Theory]
        [InlineData(Keys.D5, "05")]
        [InlineData(Keys.M, "Status_Maximum")]
        public void WarpKeySetsTheWarpAndStatusSpeaksIt(Keys key, string spoken)
        {
            using (var d = new Driver().Start())
            {
                d.Keys(Keys.H, Keys.W);
                d.Clear();
                d.Keys(key);
                // Reads Plays rather than Speech, because the engine sound is under Sounds, not
                // System.
                Assert.Equal(@"Sounds\Federation_Warp.wav", d.Plays.First());
                d.Clear();
                d.Keys(Keys.U, Keys.W);
                Assert.Equal(new[] { @"System\Menu_Status.wav", @"System\Status_Warp.wav", @"System\" + spoken + ".wav", @"System\Menu_Main.wav" }, d.Speech);
            }
        }

        [Theory]
        [InlineData(false, "Power_Off_Line")]
        [InlineData(true, "Status_In_Tractor_Beam")]
        public void WarpIsRefusedWithPowerOffLineOrInTheTractorBeam(bool tractorBeam, string reason)
        {
            using (var d = new Driver().Start())
            {
                // Either SetFederationMobility(5) puts the ship in a tractor beam, or a power
                // repair time of 3 takes power off line. In both cases D5 is refused, no engine
                // sound plays and warp stays 0.
                if (tractorBeam) d.Call("SetFederationMobility", 5);
                else d.Get<Starship>("defiant").SetPowerRepairTime(3);
                d.Keys(Keys.H, Keys.W);
                d.Clear();
                d.Keys(Keys.D5);
                Assert.DoesNotContain(@"Sounds\Federation_Warp.wav", d.Plays);
                Assert.Equal(new[] { @"System\" + reason + ".wav", @"System\Menu_Main.wav" }, d.Speech);
                Assert.Equal(0f, d.Get<Starship>("defiant").GetWarp());
            }
        }
    }
}
