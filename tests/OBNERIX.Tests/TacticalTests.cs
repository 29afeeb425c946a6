/*
 * Tactical tests open the tactical menu with T and cover the cloak and the autodestruct countdown,
 * reading Defiant state through its getters after the key presses. Power is checked in two forms.
 * The cloak is refused when the power stock is 0, and autodestruct is refused when a power repair
 * time is set. Autodestruct is armed with a number of moves and counts down once for each move
 * made with M and E. When it is not armed, its time reads -1.
 */
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    public class TacticalTests
    {
        [Fact]
        public void TheDefiantCloaksThenDecloaksWithTheCloakSound()
        {
            using (var d = new Driver().Start().Alone())
            {
                d.Keys(Keys.T, Keys.C);
                // The filter keeps the System clips and the cloak sound and drops every other
                // sound. That leaves the order menu, status, cloak sound, main menu.
                Assert.Equal(new[] { @"System\Menu_Tactical.wav", @"System\Status_Cloaking.wav", @"Sounds\Ship_Cloak.wav",
                    @"System\Menu_Main.wav" }, d.Plays.FindAll(p => p.StartsWith("System") || p.Contains("Cloak")));
                Assert.True(d.Get<Defiant>("defiant").GetCloak());
                d.Clear();
                // The same keys toggle the cloak, so this second press decloaks.
                d.Keys(Keys.T, Keys.C);
                Assert.Equal(new[] { @"System\Menu_Tactical.wav", @"System\Status_Decloaking.wav", @"Sounds\Ship_Cloak.wav",
                    @"System\Menu_Main.wav" }, d.Plays.FindAll(p => p.StartsWith("System") || p.Contains("Cloak")));
                Assert.False(d.Get<Defiant>("defiant").GetCloak());
            }
        }

        [Fact]
        public void AnotherVesselRefusesToCloak()
        {
            using (var d = new Driver().Start().Alone())
            {
                // V then E puts the Enterprise in command before T, so the cloak request comes
                // from a vessel other than the Defiant.
                d.Keys(Keys.V, Keys.E, Keys.T);
                d.Clear();
                d.Keys(Keys.C);
                Assert.Equal(Scene.Said("Status_Unavailable", "Menu_Main"), d.Speech);
                Assert.DoesNotContain(@"Sounds\Ship_Cloak.wav", d.Plays);
            }
        }

        [Fact]
        public void AutodestructCountsDownEachMoveAndDestroysTheShipAtZero()
        {
            using (var d = new Driver().Start().Alone())
            {
                var defiant = d.Get<Defiant>("defiant");
                // D2 arms two moves. After the first move the count is 1, and after the second it
                // reaches 0 and the Defiant is destroyed.
                d.Keys(Keys.T, Keys.D, Keys.D2);
                Assert.Equal(Scene.Said("Menu_Tactical", "Menu_Autodestruct", "Status_Armed", "Menu_Main"), d.Speech);
                d.Keys(Keys.M, Keys.E);
                Assert.Equal(1, defiant.GetAutodestructTime());
                Assert.False(defiant.GetKilled());
                d.Clear();
                d.Keys(Keys.M, Keys.E);
                Assert.True(defiant.GetKilled());
                Assert.Contains(@"Sounds\Ship_Explode.wav", d.Plays);
                // GetRange skips the first clip spoken by the move and checks the four clips that
                // announce the destruction.
                Assert.Equal(Scene.Said("Vessel_Defiant", "Arming_Autodestruct", "Vessel_Defiant", "Status_Destroyed"),
                    d.Speech.GetRange(1, 4));
            }
        }

        [Fact]
        public void ZeroArmsTenMovesAndAAborts()
        {
            using (var d = new Driver().Start().Alone())
            {
                // D0 arms ten moves, not zero.
                d.Keys(Keys.T, Keys.D, Keys.D0);
                Assert.Equal(10, d.Get<Defiant>("defiant").GetAutodestructTime());
                d.Clear();
                d.Keys(Keys.T, Keys.D, Keys.A);
                Assert.Equal(Scene.Said("Menu_Tactical", "Menu_Autodestruct", "Status_Aborted", "Menu_Main"), d.Speech);
                // After the abort the time reads -1, the same value a refused arming leaves.
                Assert.Equal(-1, d.Get<Defiant>("defiant").GetAutodestructTime());
            }
        }

        [Fact]
        public void WithPowerOffLineAutodestructIsNotArmed()
        {
            using (var d = new Driver().Start().Alone())
            {
                d.Get<Defiant>("defiant").SetPowerRepairTime(2);
                d.Keys(Keys.T, Keys.D, Keys.D3);
                Assert.Equal(Scene.Said("Menu_Tactical", "Menu_Autodestruct", "Power_Off_Line", "Menu_Main"), d.Speech);
                Assert.Equal(-1, d.Get<Defiant>("defiant").GetAutodestructTime());
            }
        }

        [Fact]
        public void WithNoPowerLeftTheCloakIsRefused()
        {
            using (var d = new Driver().Start().Alone())
            {
                // Only the stock is set to zero, with no repair time, yet the cloak still reports
                // power off line.
                d.Get<Defiant>("defiant").SetPower(0);
                d.Keys(Keys.T, Keys.C);
                Assert.Equal(Scene.Said("Menu_Tactical", "Power_Off_Line", "Menu_Main"), d.Speech);
                Assert.False(d.Get<Defiant>("defiant").GetCloak());
            }
        }
    }
}
