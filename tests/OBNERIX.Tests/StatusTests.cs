/*
 * Status tests open the status menu with U and check that each report key speaks the ship's values
 * and then the main menu. FreshReport holds the full report of an untouched Defiant. Two tests
 * share it: one asks for the report directly, and the other receives it at the end of a move after
 * status is turned on in Settings. The theory forces values through the Defiant's setters after
 * Start, so the spoken numbers do not depend on how the game began.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    public class StatusTests
    {
        /// <summary>
        /// These stocks of 90 photons and 60 quantums are the figures the weapon tests subtract
        /// from. The last test expects this same report after a move, so nothing in it may change
        /// while the Defiant only drifts.
        /// </summary>
        static readonly string[] FreshReport = Scene.Said("Vessel_Defiant", "Starsystem_Federation_Space", "B", "02",
            "Status_Course", "0", "Status_Drifting", "Status_Phasers", "01", "Hundred", "Status_Photons", "90",
            "Status_Quantums", "60", "Status_Power", "01", "Hundred", "Status_Shields", "01", "Hundred");

        /// <summary>The Defiant on autopilot to the Enterprise (50 light years at bearing 36, warp 7), its stocks
        /// and shields lowered as a battle would leave them.</summary>
        [Theory]
        [InlineData(Keys.A, "Status_Autopilot Vessel_Enterprise Status_Distance 50 Status_Light_Years")]
        [InlineData(Keys.C, "Status_Course 30 06")]
        [InlineData(Keys.H, "Status_Shields 50")]
        [InlineData(Keys.L, "Starsystem_Federation_Space B 02")]
        [InlineData(Keys.O, "Status_Power 20 05")]
        [InlineData(Keys.P, "Status_Phasers 40")]
        [InlineData(Keys.Q, "Status_Quantums 15")]
        [InlineData(Keys.T, "Status_Photons 30")]
        [InlineData(Keys.W, "Status_Warp 07")]
        [InlineData(Keys.V, "Vessel_Defiant")]
        public void EachStatusKeySpeaksTheShipsCurrentValue(Keys key, string said)
        {
            // The Enterprise at 80,90 is offset 30 and 40 from the Defiant, which gives the
            // distance 50 in the A case.
            using (var d = new Driver().Start().Alone().Place("enterprise", 80, 90))
            {
                d.Keys(Keys.H, Keys.A, Keys.S, Keys.E);
                var defiant = d.Get<Defiant>("defiant");
                defiant.SetShields(2500);
                defiant.SetPower(2500);
                defiant.SetPhasers(4000);
                defiant.SetQuantums(15);
                defiant.SetPhotons(30);
                // U reopens the status menu after the setters, so the record holds only the chosen
                // key's report.
                d.Keys(Keys.U);
                d.Clear();
                d.Keys(key);
                // The expected string is split on spaces with Menu_Main appended, because every
                // key returns to the main menu.
                Assert.Equal(Scene.Said((said + " Menu_Main").Split(' ')), d.Speech);
            }
        }

        [Fact]
        public void DamageReportSaysNormalThenEachSystemOffLineWithItsRepairTime()
        {
            using (var d = new Driver().Start().Alone())
            {
                d.Keys(Keys.U);
                d.Clear();
                d.Keys(Keys.D);
                // With no repair times set, the report is a single Status_Normal.
                Assert.Equal(Scene.Said("Status_Normal", "Menu_Main"), d.Speech);
                d.Get<Defiant>("defiant").SetPhaserRepairTime(3);
                d.Get<Defiant>("defiant").SetWarpRepairTime(12);
                // D left for the main menu, so U must open the status menu again.
                d.Keys(Keys.U);
                d.Clear();
                d.Keys(Keys.D);
                // Systems are reported phasers before warp, and each repair time is spoken as two
                // digits, so 3 becomes 03.
                Assert.Equal(Scene.Said("Phasers_Off_Line", "Status_Repair_Time", "03", "Status_Moves",
                    "Warp_Off_Line", "Status_Repair_Time", "12", "Status_Moves", "Menu_Main"), d.Speech);
            }
        }

        [Fact]
        public void StatusReportSpeaksTheFullStatus()
        {
            using (var d = new Driver().Start().Alone())
            {
                d.Keys(Keys.U);
                d.Clear();
                d.Keys(Keys.S);
                Assert.Equal(FreshReport.Concat(Scene.Said("Menu_Main")), d.Speech);
            }
        }

        [Fact]
        public void WithStatusTurnedOnInSettingsEachMoveEndsWithTheStatusReport()
        {
            using (var d = new Driver().Start().Alone())
            {
                // The third Down reaches the status item, and Enter turns it on.
                d.Keys(Keys.S, Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
                Assert.Equal(@"System\Option_Status_On.wav", d.Speech.Last());
                d.Keys(Keys.Escape, Keys.M);
                d.Clear();
                // Nothing set a course, so the report after this move equals the fresh one.
                d.Keys(Keys.E);
                Assert.Equal(FreshReport.Concat(Scene.Said("Menu_Main")), d.Speech);
            }
        }
    }
}
