/*
 * Removes every enemy or every starship through the game's own kill methods, then ends a turn with
 * M and E. Each test checks that screen 5 is reached with the winning or losing clip, then presses
 * Y or N there to restart or close.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>The End screen after the last enemy or the last starship is gone.</summary>
    public class EndOfGameTests
    {
        [Fact]
        public void DestroyingTheLastEnemyWinsAndYStartsTheSameLevelAgain()
        {
            using (var d = new Driver().Start(Keys.O))
            {
                // Level O has a single enemy, as the restart's count of 1 shows. Its shields are
                // zeroed before KillEnemyVessel(10) is called.
                d.Get<Borg>("borg").SetShields(0);
                d.Call("KillEnemyVessel", 10);
                d.Clear();
                d.Keys(Keys.M, Keys.E);
                Assert.Equal(5, d.Get<int>("screen"));
                Assert.Equal(@"System\Win.wav", d.Speech.Last());
                d.Clear();
                d.Keys(Keys.Y);
                // Y restarts the level just played: experience stays 5 and the enemy count is back
                // to 1.
                Assert.Equal(5, d.Get<int>("experience"));
                Assert.Equal(1, d.Get<int>("enemies"));
                Assert.Equal(@"System\Menu_Main.wav", d.Speech.Last());
            }
        }

        [Fact]
        public void LosingTheLastStarshipLosesAndNClosesTheWindow()
        {
            using (var d = new Driver().Start())
            {
                foreach (var ship in new[] { "defiant", "enterprise", "monarchy", "seleya", "sovereign" })
                    d.Get<Federation>(ship).SetShields(0);
                // Indices 5 to 9 are killed after their shields are zeroed, so the turn that
                // follows finds no starship left.
                for (int ship = 5; ship <= 9; ship++) d.Call("KillFederationVessel", ship);
                d.Clear();
                d.Keys(Keys.M, Keys.E);
                Assert.Equal(5, d.Get<int>("screen"));
                Assert.Equal(@"System\Loose.wav", d.Speech.Last());
                d.Keys(Keys.N);
                Assert.True(d.Game.IsDisposed);
            }
        }
    }
}
