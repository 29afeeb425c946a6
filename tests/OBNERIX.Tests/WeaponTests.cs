/*
 * Weapon tests aim phasers, photon torpedoes and quantum torpedoes at Kraxon through the tactical
 * target list. Down reaches the first enemy and Enter picks it, then Down steps through the
 * amounts and Enter fires. Stocks fall as soon as an amount is chosen, but hits, sounds and shield
 * damage appear only after Move ends the turn. Target builds the shared scene, and Move is the two
 * keys that end a turn.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>Kraxon (shields 4000) waits five light years away; every other vessel is far out of range.</summary>
    public class WeaponTests
    {
        /// <summary>
        /// Kraxon at 53,54 is offset 3 and 4 from the Defiant at 50,50, so it is 5 away.
        /// </summary>
        static Driver Target() { return new Driver().Start().Alone().Place("kraxon", 53, 54); }

        static void Move(Driver d) { d.Keys(Keys.M, Keys.E); }

        [Fact]
        public void TwoHalfPhaserShotsLowerTheShieldsThenDestroyTheTargetAndTheCountersFall()
        {
            using (var d = Target())
            {
                d.Keys(Keys.T, Keys.P);
                Assert.Equal(@"System\Target_Phasers.wav", d.Speech.Last());
                for (int shot = 0; shot < 2; shot++)
                {
                    // The first shot uses the list opened above, and later shots reopen it with T
                    // and P.
                    if (shot > 0) d.Keys(Keys.T, Keys.P);
                    // Five Downs pick half the bank, so after two shots the phasers read 0.
                    d.Keys(Keys.Down, Keys.Enter, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
                }
                Assert.Equal(0f, d.Get<Defiant>("defiant").GetPhasers());
                d.Clear();
                Move(d);
                var kraxon = d.Get<Cardassian>("kraxon");
                // Both shots land during the move, so two phaser sounds play and Kraxon's shields
                // reach 0 or below.
                Assert.Equal(2, d.Plays.Count(p => p == @"Sounds\Defiant_Phaser.wav"));
                Assert.True(kraxon.GetShields() <= 0);
                Assert.True(kraxon.GetKilled());
                Assert.Contains(@"Sounds\Ship_Explode.wav", d.Plays);
                // Killing Kraxon lowers the enemies count to 14.
                Assert.Equal(14, d.Get<int>("enemies"));
                d.Keys(Keys.I);
                d.Clear();
                d.Keys(Keys.C);
                Assert.Equal(Scene.Said("04", "Menu_Main"), d.Speech);
            }
        }

        [Fact]
        public void PhasersWithNoEnemyInRangeSayNothingAndTheMenuReturns()
        {
            using (var d = new Driver().Start().Alone())
            {
                d.Keys(Keys.L, Keys.P);
                // Alone leaves no enemy in range, so the list is empty and the main menu returns
                // at once.
                Assert.Equal(Scene.Said("Menu_Tactical", "Vessel_Nothing", "Menu_Main"), d.Speech);
            }
        }

        [Fact]
        public void SixtyPhotonsLeaveTheStockAndHitTheTargetAtTheEndOfTheTurn()
        {
            using (var d = Target())
            {
                // After the target is chosen, two Downs land on the amount 60.
                d.Keys(Keys.T, Keys.T, Keys.Down, Keys.Enter, Keys.Down, Keys.Down);
                Assert.Equal(@"System\60.wav", d.Speech.Last());
                d.Keys(Keys.Enter);
                // The fresh stock of 90 drops by 60 to 30 when the amount is chosen, before any
                // move.
                Assert.Equal(30, d.Get<Defiant>("defiant").GetPhotons());
                d.Clear();
                Move(d);
                Assert.Contains(@"Sounds\Federation_Photons.wav", d.Plays);
                Assert.True(d.Get<Cardassian>("kraxon").GetShields() < 4000);
                // The stock is still 30 after the move, so the torpedoes are not counted again
                // when they hit.
                Assert.Equal(30, d.Get<Defiant>("defiant").GetPhotons());
            }
        }

        [Fact]
        public void WithNoPhotonsLeftTheLaunchIsRefused()
        {
            using (var d = Target())
            {
                // Three Downs choose all 90, leaving 0.
                d.Keys(Keys.T, Keys.T, Keys.Down, Keys.Enter, Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
                Assert.Equal(0, d.Get<Defiant>("defiant").GetPhotons());
                d.Clear();
                d.Keys(Keys.T, Keys.T);
                Assert.Equal(Scene.Said("Menu_Tactical", "Status_No_Torpedoes", "Menu_Main"), d.Speech);
            }
        }

        [Fact]
        public void ThirtyQuantumsLeaveTheStockAndHitTheTargetAtTheEndOfTheTurn()
        {
            using (var d = Target())
            {
                d.Keys(Keys.T, Keys.Q);
                Assert.Equal(@"System\Target_Quantums.wav", d.Speech.Last());
                d.Keys(Keys.Down, Keys.Enter, Keys.Down, Keys.Down, Keys.Enter);
                // The fresh stock of 60, minus the 30 chosen with two Downs, leaves 30.
                Assert.Equal(30, d.Get<Defiant>("defiant").GetQuantums());
                d.Clear();
                Move(d);
                Assert.Contains(@"Sounds\Federation_Quantums.wav", d.Plays);
                Assert.True(d.Get<Cardassian>("kraxon").GetShields() < 4000);
            }
        }

        [Fact]
        public void WithLaunchersOffLineQuantumsAreRefused()
        {
            using (var d = Target())
            {
                // A repair time of 2 takes the launchers off line, and no target clip is spoken
                // before the refusal.
                d.Get<Defiant>("defiant").SetLauncherRepairTime(2);
                d.Keys(Keys.T, Keys.Q);
                Assert.Equal(Scene.Said("Menu_Tactical", "Launchers_Off_Line", "Menu_Main"), d.Speech);
            }
        }

        [Theory]
        [InlineData(Keys.P)]
        [InlineData(Keys.T)]
        [InlineData(Keys.Q)]
        public void WithFiveTargetsTakenTheWeaponIsRefused(Keys weapon)
        {
            using (var d = Target())
            {
                // Both stocks are raised to 1000, so five volleys cannot empty them and only the
                // target limit can stop the sixth.
                d.Get<Defiant>("defiant").SetPhotons(1000);
                d.Get<Defiant>("defiant").SetQuantums(1000);
                for (int volley = 0; volley < 5; volley++)
                    d.Keys(Keys.T, weapon, Keys.Down, Keys.Enter, Keys.Down, Keys.Enter);
                d.Clear();
                d.Keys(Keys.T, weapon);
                Assert.Equal(Scene.Said("Menu_Tactical", "Status_Unavailable", "Menu_Main"), d.Speech);
            }
        }

        [Fact]
        public void DownOnTheTargetListSelectsTheFirstEnemyInRange()
        {
            // Prakesh at 54,53 is also 5 away and the Enterprise at 51,51 is closer, yet Down
            // still names Kraxon. The Enterprise is held as a Federation vessel, so it is not an
            // enemy in this list.
            using (var d = Target().Place("prakesh", 54, 53).Place("enterprise", 51, 51))
            {
                d.Keys(Keys.T, Keys.P);
                d.Clear();
                d.Keys(Keys.Down);
                Assert.Equal(@"System\Vessel_Kraxon.wav", d.Speech.Last());
            }
        }
    }
}
