/*
 * Scan tests drive the game with Driver key presses and compare the recorded speech with the clips
 * built by Scene.Said. Scene.Alone runs after Start, so each test first moves every vessel out of
 * range and puts the Defiant at 50,50. It then places only the contacts it needs, which makes the
 * ranges and bearings fixed numbers. Each test clears the record after its navigation keys, so the
 * assertion covers only what the final key produced.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>Places the vessels so that outcomes do not depend on where StartGame drew them.</summary>
    static class Scene
    {
        /// <summary>Every vessel far from the others and out of all ranges; the Defiant (the player) at 50,50.</summary>
        public static Driver Alone(this Driver d)
        {
            // The loop takes every private instance field of Game that holds a Generic and uses
            // its field name as the place name. It moves each one to its own point on a diagonal:
            // the first to 1000,-1000 and the second to 2000,-2000, so neighbours are about 1414
            // apart.
            int i = 0;
            foreach (var f in typeof(Game).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                         .Where(f => typeof(Generic).IsAssignableFrom(f.FieldType)))
                d.Place(f.Name, 1000 * ++i, -1000 * i);
            // This runs after the loop, so the Defiant ends at 50,50 whatever point the loop gave
            // it.
            return d.Place("defiant", 50, 50);
        }

        /// <summary>
        /// Turns clip names into the paths that get played, so "05" becomes System\05.wav.
        /// </summary>
        public static string[] Said(params string[] clips) { return clips.Select(c => @"System\" + c + ".wav").ToArray(); }
    }

    public class ScanTests
    {
        [Fact]
        public void ShortRangeListsTheContactAndSpeaksNameBearingDistanceAndShields()
        {
            using (var d = new Driver().Start().Alone().Place("kraxon", 53, 54))
            {
                d.Keys(Keys.O, Keys.S, Keys.Down);
                Assert.Equal(@"System\Vessel_Kraxon.wav", d.Speech.Last());
                d.Clear();
                d.Keys(Keys.Enter);
                // Kraxon is offset 3 and 4 from the Defiant, so its distance is 5 and is spoken as
                // 05.
                Assert.Equal(Scene.Said("Vessel_Kraxon", "Status_Direction", "30", "06", "Status_Distance", "05",
                    "Status_Light_Years", "Status_Shields", "01", "Hundred"), d.Speech);
            }
        }

        [Fact]
        public void LongRangeListsTheContactAndSpeaksNameBearingAndDistance()
        {
            using (var d = new Driver().Start().Alone().Place("kraxon", 80, 90))
            {
                d.Keys(Keys.O, Keys.L, Keys.Down);
                Assert.Equal(@"System\Vessel_Cardassian_Cruiser1.wav", d.Speech.Last());
                d.Clear();
                d.Keys(Keys.Enter);
                // At 80,90 the offsets are 30 and 40, giving 50. They keep the same 3:4 ratio as
                // the short-range test, so the bearing clips 30 06 match. The long-range list
                // names the contact by its class and speaks no shields.
                Assert.Equal(Scene.Said("Vessel_Cardassian_Cruiser1", "Status_Direction", "30", "06", "Status_Distance", "50",
                    "Status_Light_Years"), d.Speech);
            }
        }

        [Theory]
        [InlineData(Keys.S)]
        [InlineData(Keys.L)]
        public void WithNothingInRangeNothingIsSpokenAndTheMenuReturns(Keys scan)
        {
            using (var d = new Driver().Start().Alone())
            {
                d.Keys(Keys.O);
                d.Clear();
                d.Keys(scan);
                // With every vessel far away, the scan speaks Vessel_Nothing and falls back to the
                // main menu.
                Assert.Equal(Scene.Said("Vessel_Nothing", "Menu_Main"), d.Speech);
            }
        }

        [Theory]
        [InlineData(Keys.S)]
        [InlineData(Keys.L)]
        public void WithSensorsOffLineTheScanIsRefused(Keys scan)
        {
            using (var d = new Driver().Start().Alone().Place("kraxon", 53, 54))
            {
                // A sensor repair time of 2 is enough for the refusal, even with Kraxon in range.
                d.Get<Defiant>("defiant").SetSensorRepairTime(2);
                d.Keys(Keys.O);
                d.Clear();
                d.Keys(scan);
                Assert.Equal(Scene.Said("Sensors_Off_Line", "Menu_Main"), d.Speech);
            }
        }
    }
}
