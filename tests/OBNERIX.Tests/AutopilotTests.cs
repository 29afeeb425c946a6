/*
 * Drives the helm autopilot by key presses on a started game and checks what the game speaks and
 * which ship fields it sets. Space.Calm and Driver.Place first move the vessels so no enemy
 * interferes. Then H and A open the autopilot menu, a submenu key picks the destination, and M
 * then E end turns until the result can be read. Each test clears the captured output right after
 * the menu presses, so the assertions see only what the chosen action and later turns produced.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>Helm autopilot to starbases, starships, star systems and enemies.</summary>
    public class AutopilotTests
    {
        /// <summary>Ends turns until the ship docks, at most four.</summary>
        static void MoveUntilDocked(Driver d)
        {
            // Stops as soon as the Defiant reports docked, so a ship that docks on the first turn
            // ends only one turn. If it never docks, the loop gives up after four turns and the
            // assertion that follows fails.
            for (int i = 0; i < 4 && !d.Get<Starship>("defiant").GetDocked(); i++) d.Keys(Keys.M, Keys.E);
        }

        [Theory]
        [InlineData(Keys.B, Keys.D, "ds9", "Vessel_DS9")]
        [InlineData(Keys.B, Keys.K, "mckinley", "Vessel_Mckinley")]
        [InlineData(Keys.S, Keys.E, "enterprise", "Vessel_Enterprise")]
        [InlineData(Keys.S, Keys.O, "monarchy", "Vessel_Monarchy")]
        [InlineData(Keys.S, Keys.Y, "seleya", "Vessel_Seleya")]
        [InlineData(Keys.S, Keys.N, "sovereign", "Vessel_Sovereign")]
        public void AutopilotArrivesAndDocks(Keys menu, Keys key, string target, string name)
        {
            using (var d = new Driver().Start())
            {
                Space.Calm(d);
                d.Place("defiant", 30, 30);
                // The target sits 12 units further along Z than the Defiant, on the same X.
                d.Place(target, 30, 42);
                d.Keys(Keys.H, Keys.A, menu, key);
                d.Clear();
                MoveUntilDocked(d);
                Assert.True(d.Says("Vessel_Defiant", "Status_Docked_With", name));
                // A one-sided gap check: starting 12 apart, the Defiant must have closed to less
                // than one unit short of the target's Z.
                Assert.True(d.Get<Starship>(target).GetZ() - d.Get<Starship>("defiant").GetZ() < 1);
            }
        }

        [Theory]
        [InlineData(Keys.F, "Status_Unavailable")]
        [InlineData(Keys.E, "Status_Destroyed")]
        public void AutopilotRefusesItselfOrADestroyedShip(Keys key, string reason)
        {
            using (var d = new Driver().Start())
            {
                d.Get<Starship>("enterprise").SetKilled(true);
                // H, A, S opens the starship list of the autopilot. The Enterprise was marked
                // killed just before, so E reaches the destroyed case, while F is refused as
                // unavailable.
                d.Keys(Keys.H, Keys.A, Keys.S);
                d.Clear();
                d.Keys(key);
                Assert.Equal(new[] { @"System\" + reason + ".wav" }, d.Speech);
                // A refused choice must leave the autopilot off, not only speak the reason.
                Assert.False(d.Get<Starship>("defiant").GetAutopilot());
            }
        }

        [Theory]
        [InlineData(Keys.C, "Starsystem_Cardassian_Space")]
        [InlineData(Keys.F, "Starsystem_Federation_Space")]
        [InlineData(Keys.K, "Starsystem_Klingon_Space")]
        [InlineData(Keys.R, "Starsystem_Romulan_Space")]
        public void AutopilotHeadsIntoTheStarSystem(Keys key, string space)
        {
            using (var d = new Driver().Start())
            {
                Space.Calm(d);
                d.Place("defiant", 100, 100);
                // Picks a star system with the parameter key and ends one turn. Clear then drops
                // all of that, so the status location report (U, L) is read on its own.
                d.Keys(Keys.H, Keys.A, Keys.Y, key, Keys.M, Keys.E);
                d.Clear();
                d.Keys(Keys.U, Keys.L);
                // Index 1, because a status reading opens with the menu's own announcement, as the
                // other status tests show Menu_Status first.
                Assert.Equal(@"System\" + space + ".wav", d.Speech[1]);
            }
        }

        [Fact]
        public void AutopilotToAnEnemyInRangeLaysInItsCourse()
        {
            using (var d = new Driver().Start())
            {
                Space.Calm(d);
                d.Place("defiant", 30, 30);
                // The Prakesh is 8 units off along X, close enough to be listed under the enemy
                // item, while Calm keeps every other enemy away.
                d.Place("prakesh", 38, 30);
                d.Keys(Keys.H, Keys.A);
                d.Clear();
                d.Keys(Keys.F, Keys.Down);
                Assert.Contains(@"System\Menu_Enemy.wav", d.Speech);
                Assert.Equal(@"System\Vessel_Prakesh.wav", d.Speech.Last());
                d.Keys(Keys.Enter);
                d.Clear();
                d.Keys(Keys.U, Keys.C);
                // Enter lays in the course to the Prakesh, which lies along +X from the Defiant,
                // so the status report speaks course 90 and the Defiant's target becomes 15.
                Assert.Equal(new[] { @"System\Menu_Status.wav", @"System\Status_Course.wav", @"System\90.wav", @"System\Menu_Main.wav" }, d.Speech);
                Assert.Equal(15, d.Get<Starship>("defiant").GetTarget());
            }
        }

        [Fact]
        public void AutopilotToAnEnemyWithNoneInRangeSaysNothing()
        {
            using (var d = new Driver().Start())
            {
                Space.Calm(d);
                d.Keys(Keys.H, Keys.A);
                d.Clear();
                d.Keys(Keys.F);
                // With every enemy sent off by Calm, the enemy item speaks only Vessel_Nothing and
                // returns to the main menu.
                Assert.Equal(new[] { @"System\Vessel_Nothing.wav", @"System\Menu_Main.wav" }, d.Speech);
            }
        }
    }
}
