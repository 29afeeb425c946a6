/*
 * Calls single game rules by name on a started game and checks the one outcome each is about.
 * These are enemy shield and power readings, disruptor repair, the fallback enemy target, the
 * Borg's placement, a photon volley's sound, and the Defiant's cloak after docking. Most rules are
 * reached through Driver.Call, so a renamed private method makes the lookup fail.
 */
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>Plain slips in the game rules (wrong ship, wrong constant, wrong sound).</summary>
    public class RuleSlipTests
    {
        [Theory]
        [InlineData("cardassia2", 13, "cdnShields", "csbShields")]
        [InlineData("qonos2", 21, "kgnShields", "ksbShields")]
        [InlineData("romulus2", 29, "rmnShields", "rsbShields")]
        public void SecondStarbaseShieldsRechargeUpToTheStarbaseCap(string name, int ship, string cruiser, string starbase)
        {
            using (var d = new Driver().Start())
            {
                // Power is set to the starbase shield figure so the recharge has power to draw on,
                // while the shields start at the cruiser figure.
                var s = d.Get<Starship>(name);
                s.SetPower(d.Get<float>(starbase));
                s.SetShields(d.Get<float>(cruiser)); // half of the starbase's shields
                d.Call("UpdateEnemyShields");
                d.Clear();
                d.Call("SpeakShields", ship);
                // After UpdateEnemyShields, SpeakShields for that ship index must speak exactly
                // the shields clip and 60.
                Assert.Equal(new[] { @"System\Status_Shields.wav", @"System\60.wav" }, d.Speech);
            }
        }

        [Fact]
        public void KazaraDisruptorRepairIsAnnounced()
        {
            using (var d = new Driver().Start())
            {
                d.Get<Romulan>("kazara").SetDisruptorRepairTime(1);
                // The Kazara is set to finish with a repair time of 1, while the Tohkaht at 5 is
                // not, so the repaired clip is expected from the Kazara.
                d.Get<Klingon>("tohkaht").SetDisruptorRepairTime(5);
                d.Call("UpdateEnemyDisruptors");
                Assert.Contains(@"System\Disruptors_Repaired.wav", d.Speech);
            }
        }

        [Fact]
        public void FallbackTargetIsTheLiveFederationVessel()
        {
            using (var d = new Driver().Start())
            {
                // The nearest Federation vessel (DS9) is destroyed; only the Seleya (8) is left.
                foreach (var f in new[] { "ds9", "mckinley", "defiant", "enterprise", "monarchy", "sovereign" })
                {
                    d.Get<Generic>(f).SetKilled(true);
                    d.Place(f, 150, 150);
                }
                // Cardassia1 and the dead DS9 share 50, 50, which makes a dead starbase the
                // nearest Federation vessel. The Seleya at 10, 10 is the only live one, so
                // SelectEnemyTarget(12) must return 8.
                d.Place("cardassia1", 50, 50);
                d.Place("ds9", 50, 50);
                d.Place("seleya", 10, 10);
                Assert.Equal(8, d.Call("SelectEnemyTarget", 12));
            }
        }

        [Fact]
        public void BorgCubeIsPlacedInItsSector()
        {
            using (var d = new Driver().Start(Keys.O))
            {
                var borg = d.Get<Generic>("borg");
                // Both coordinates must fall between 1 and 99, inclusive.
                Assert.InRange(borg.GetX(), 1, 99);
                Assert.InRange(borg.GetZ(), 1, 99);
            }
        }

        [Theory]
        [InlineData("UpdateTrager", "trager", 6)]
        [InlineData("UpdateQonos1", "qonos1", 21)]
        [InlineData("UpdateQonos2", "qonos2", 21)]
        [InlineData("UpdateBortas", "bortas", 21)]
        public void EnemyPhotonVolleyIsHeardOutBeforeTheTurnGoesOn(string update, string name, int sound)
        {
            using (var d = Space.Engage(name))
            {
                d.Call(update);
                Assert.Contains(@"System\Firing_Photons.wav", d.Speech);
                // The volley's sound must have finished by the time the update returns, so the
                // call waits for it.
                Assert.False(d.Get<Audio>("audio").SoundPlaying(sound));
            }
        }

        [Theory]
        [InlineData("cardassia1", 12, "csbPower")]
        [InlineData("qonos1", 20, "ksbPower")]
        [InlineData("romulus1", 28, "rsbPower")]
        public void EnemyStarbasePowerIsSpokenAgainstItsOwnFullPower(string name, int ship, string full)
        {
            using (var d = new Driver().Start(Keys.I))
            {
                // Power at half of the full figure named by the parameter must be spoken as 50.
                d.Get<Starship>(name).SetPower(d.Get<float>(full) / 2);
                d.Call("SpeakPower", ship);
                Assert.Equal(new[] { @"System\Status_Power.wav", @"System\50.wav" }, d.Speech);
            }
        }

        [Fact]
        public void DefiantDockingWithEnterpriseDropsTheCloak()
        {
            using (var d = new Driver().Start())
            {
                // V F picks the Defiant and T C cloaks it. Autopilot to target 6, with the
                // Enterprise half a unit off, then docks in one update.
                d.Keys(Keys.V, Keys.F, Keys.T, Keys.C); // Defiant cloaks
                var defiant = d.Get<Defiant>("defiant");
                defiant.SetAutopilot(true);
                defiant.SetTarget(6);
                d.Place("enterprise", 50, 50);
                d.Place("defiant", 50, 50.5f);
                d.Call("UpdateFederationAutopilot");
                d.Clear();
                d.Keys(Keys.T, Keys.C);
                // T C after docking speaks Status_Cloaking again, which shows the cloak had been
                // dropped.
                Assert.Contains(@"System\Status_Cloaking.wav", d.Speech);
            }
        }
    }
}
