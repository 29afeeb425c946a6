/*
 * Holds shared placement helpers and the turn tests built on them. Space moves vessels with their
 * own setters: Calm parks every listed enemy, DockWithDS9 docks the Defiant in one autopilot turn,
 * and Engage returns a started Driver with the Enterprise facing one enemy, which the caller owns
 * and must dispose. Says, an extension on Driver, looks for a run of clips in the captured speech.
 * MoveTests ends turns from the Move menu and checks position, docking, the reporting ship and
 * enemy behaviour.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>Places vessels where a test needs them, by their own setters.</summary>
    static class Space
    {
        static readonly string[] Enemies = { "cardassia1", "cardassia2", "kraxon", "prakesh", "ravinok", "reklar", "trager",
            "qonos1", "qonos2", "bortas", "drovna", "quvat", "tohkaht", "vornak",
            "romulus1", "romulus2", "deranas", "devoras", "goraxus", "kazara", "terix" };

        /// <summary>Sends every enemy to the far corner, out of range of any fight for a few turns.</summary>
        public static void Calm(Driver d)
        {
            // Every enemy goes to the same spot at 200, 200, far from the 10 to 100 area these
            // tests place vessels in.
            foreach (var e in Enemies) d.Place(e, 200, 200);
        }

        /// <summary>Docks the Defiant with DS9 by autopilot in one turn, the starbase placed alongside.</summary>
        public static void DockWithDS9(Driver d)
        {
            Calm(d);
            d.Place("defiant", 30, 30);
            // DS9 is half a unit away on Z, so one autopilot turn (H A B D, then M E) reaches it
            // and docks. Clear then drops the docking speech.
            d.Place("ds9", 30, 30.5f);
            d.Keys(Keys.H, Keys.A, Keys.B, Keys.D, Keys.M, Keys.E);
            d.Clear();
        }

        /// <summary>The Enterprise alone at 50,50, out of every other vessel's way; the enemy five light years off.</summary>
        public static Driver Engage(string enemy, Keys level = Keys.B)
        {
            var d = new Driver().Start(level);
            // The other Federation vessels are parked at 190, 190, leaving the Enterprise as the
            // only one near the enemy.
            foreach (var f in new[] { "ds9", "mckinley", "defiant", "monarchy", "seleya", "sovereign" })
                d.Place(f, 190, 190);
            d.Place("enterprise", 50, 50);
            // Huge shields on the Enterprise, plus plenty of photons and power for the enemy, keep
            // both in the fight when the Update call runs. The enemy sits 5 units away along Z.
            d.Get<Starship>("enterprise").SetShields(1000000);
            d.Place(enemy, 50, 55);
            d.Get<Starship>(enemy).SetPhotons(1000);
            d.Get<Starship>(enemy).SetPower(100000);
            d.Clear();
            return d;
        }

        /// <summary>True when the list holds the items one after another.</summary>
        public static bool Says(this Driver d, params string[] clips)
        {
            var s = d.Speech;
            var want = Scene.Said(clips);
            // Slides a window of want.Length over the spoken list and compares it with the clips
            // from Scene.Said at each offset. If fewer clips were spoken than wanted, the loop
            // never runs and the result is false.
            for (int i = 0; i + want.Length <= s.Count; i++)
                if (s.Skip(i).Take(want.Length).SequenceEqual(want)) return true;
            return false;
        }
    }

    /// <summary>Ending the turn from the Move menu.</summary>
    public class MoveTests
    {
        [Theory]
        [InlineData(Keys.E, Keys.None)]
        [InlineData(Keys.Down, Keys.Enter)]
        public void EndingTheTurnMovesTheShipAndTheEnemiesAndAnnouncesTheShip(Keys first, Keys second)
        {
            using (var d = new Driver().Start())
            {
                Space.Calm(d);
                d.Place("defiant", 38, 10);
                // Lays in course 90 as in the helm tests, then sets warp 3. The location report
                // speaks sector A 01 before the turn.
                d.Keys(Keys.H, Keys.C, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
                d.Keys(Keys.H, Keys.W, Keys.D3, Keys.U, Keys.L);
                Assert.True(d.Says("Starsystem_Federation_Space", "A", "01"));
                d.Clear();
                d.Keys(Keys.M, first, second);
                Assert.Equal(new[] { @"System\Vessel_Defiant.wav", @"System\Menu_Main.wav" }, d.Speech.Skip(d.Speech.Count - 2));
                // The Prakesh, placed far off on course 180, has turned towards the Federation: its Update ran.
                Assert.NotEqual(180f, d.Get<Starship>("prakesh").GetCourse());
                d.Clear();
                d.Keys(Keys.U, Keys.L);
                // After one turn at warp 3 on course 90 from X 38, the sector letter has moved on
                // to B.
                Assert.True(d.Says("Starsystem_Federation_Space", "B", "01"));
            }
        }

        [Fact]
        public void WithStatusReportsOnTheTurnReportsTheFirstSurvivingStarship()
        {
            using (var d = new Driver().Start())
            {
                Space.Calm(d);
                // S, three Downs and Enter on the fourth item turn on the per-turn status reports,
                // and Escape returns to the main menu.
                d.Keys(Keys.S, Keys.Down, Keys.Down, Keys.Down, Keys.Enter, Keys.Escape);
                d.Get<Starship>("defiant").SetShields(0);
                d.Call("KillFederationVessel", 5);
                d.Clear();
                d.Keys(Keys.M, Keys.E);
                // With the first starship killed, command passes to player 6, and the report is
                // expected to begin at the Enterprise.
                Assert.Equal(6, d.Get<int>("player"));
                // Skips everything before the Enterprise's name, so only its report is searched.
                var report = d.Speech.SkipWhile(s => s != @"System\Vessel_Enterprise.wav").ToList();
                Assert.Contains(@"System\Status_Course.wav", report);
                Assert.Contains(@"System\Status_Drifting.wav", report);
            }
        }
    
        [Fact]
        public void TheTurnUndocksFromADestroyedStarbase()
        {
            using (var d = new Driver().Start())
            {
                Space.DockWithDS9(d);
                Assert.True(d.Get<Starship>("defiant").GetDocked());
                d.Get<Starship>("ds9").SetShields(0);
                // DS9 is killed only after the Defiant has docked, so the turn itself must notice
                // this and clear the docked flag.
                d.Call("KillFederationVessel", 3);
                d.Keys(Keys.M, Keys.E);
                Assert.False(d.Get<Starship>("defiant").GetDocked());
            }
        }

        [Theory]
        [InlineData("UpdateBorg", "borg", Keys.O)]
        [InlineData("UpdateKraxon", "kraxon", Keys.B)]
        [InlineData("UpdateTrager", "trager", Keys.B)]
        [InlineData("UpdateDrovna", "drovna", Keys.B)]
        [InlineData("UpdateDevoras", "devoras", Keys.B)]
        [InlineData("UpdateTerix", "terix", Keys.B)]
        [InlineData("UpdateVornak", "vornak", Keys.B)]
        public void AnEnemyInShortRangeMatchesItsTargetsWarp(string update, string enemy, Keys level)
        {
            using (var d = Space.Engage(enemy, level))
            {
                d.Get<Starship>("enterprise").SetWarp(2);
                // The enemy starts at warp 9 against the Enterprise's 2, and its update must drop
                // it to 2 at the 5-unit range Engage sets.
                d.Get<Starship>(enemy).SetWarp(9);
                d.Call(update);
                Assert.Equal(2f, d.Get<Starship>(enemy).GetWarp());
            }
        }

        [Theory]
        [InlineData("UpdateTrager", "trager")]
        [InlineData("UpdateDrovna", "drovna")]
        [InlineData("UpdateDevoras", "devoras")]
        [InlineData("UpdateTerix", "terix")]
        [InlineData("UpdateVornak", "vornak")]
        public void AnUndamagedEnemyWithLowShieldsRetreats(string update, string enemy)
        {
            using (var d = Space.Engage(enemy))
            {
                // The enemy is otherwise undamaged, and 1500 shields must count as low enough for
                // the update to speak Status_Retreating.
                d.Get<Starship>(enemy).SetShields(1500);
                d.Call(update);
                Assert.Contains(@"System\Status_Retreating.wav", d.Speech);
            }
        }
    }
}
