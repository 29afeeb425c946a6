/*
 * Restocks the Defiant from the main menu (R, then a key) and checks the spoken confirmation and
 * the stored amounts. Phasers and shields refill at any time. Photons, quantums and power need the
 * Defiant docked with DS9, which Space.DockWithDS9 sets up.
 */
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>Restock from the main menu: phasers and shields from the ship's power, the rest only while docked.</summary>
    public class RestockTests
    {
        [Theory]
        [InlineData(Keys.P, "Phasers_Restocked")]
        [InlineData(Keys.H, "Shields_Restocked")]
        public void PhasersAndShieldsRefillFromTheShipsOwnPower(Keys key, string spoken)
        {
            using (var d = new Driver().Start())
            {
                var defiant = d.Get<Defiant>("defiant");
                defiant.SetPhasers(4000);
                defiant.SetShields(1000);
                d.Keys(Keys.R, key);
                Assert.Contains(@"System\" + spoken + ".wav", d.Speech);
                if (key == Keys.P) Assert.Equal(10000f, defiant.GetPhasers());
                else Assert.Equal(5000f, defiant.GetShields());
                // Phasers rise from 4000 to 10000, leaving power at 4000; shields rise from 1000
                // to 5000, leaving power at 6000. In each case the amount added plus the power
                // left comes to 10000.
                Assert.Equal(key == Keys.P ? 4000f : 6000f, defiant.GetPower());
            }
        }

        [Theory]
        [InlineData(Keys.T, "Photons_Restocked")]
        [InlineData(Keys.Q, "Quantums_Restocked")]
        [InlineData(Keys.O, "Power_Restocked")]
        public void DockedTheStarbaseRestocksTorpedoesAndPower(Keys key, string spoken)
        {
            using (var d = new Driver().Start())
            {
                Space.DockWithDS9(d);
                var defiant = d.Get<Defiant>("defiant");
                defiant.SetPhotons(0);
                defiant.SetQuantums(0);
                // Stocks are emptied and power cut to 1000 after docking, so each refill shows: 90
                // photons, 60 quantums, or power back to 10000.
                defiant.SetPower(1000);
                d.Keys(Keys.R, key);
                Assert.Contains(@"System\" + spoken + ".wav", d.Speech);
                if (key == Keys.T) Assert.Equal(90, defiant.GetPhotons());
                if (key == Keys.Q) Assert.Equal(60, defiant.GetQuantums());
                if (key == Keys.O) Assert.Equal(10000f, defiant.GetPower());
            }
        }

        [Theory]
        [InlineData(Keys.T)]
        [InlineData(Keys.Q)]
        [InlineData(Keys.O)]
        public void UndockedTorpedoesAndPowerAreRefused(Keys key)
        {
            using (var d = new Driver().Start())
            {
                var defiant = d.Get<Defiant>("defiant");
                defiant.SetPhotons(0);
                defiant.SetQuantums(0);
                defiant.SetPower(1000);
                d.Keys(Keys.R, key);
                Assert.Contains(@"System\Status_Not_Docked.wav", d.Speech);
                // A refused restock must change nothing: the torpedo total stays 0 and power stays
                // 1000.
                Assert.Equal(0, defiant.GetPhotons() + defiant.GetQuantums());
                Assert.Equal(1000f, defiant.GetPower());
            }
        }
    }
}
