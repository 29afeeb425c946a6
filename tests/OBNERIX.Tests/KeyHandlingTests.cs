/*
 * Presses keys on one screen and checks that only that screen reacts, by counting the spoken clips
 * or taking the last one. Each test first reaches its screen and clears the output, so earlier
 * announcements don't count.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>A key acts only on the screen on which it was pressed.</summary>
    public class KeyHandlingTests
    {
        [Fact]
        public void IntermediateStartsAndLandsOnTheMainMenu()
        {
            using (var d = new Driver().Intro())
            {
                d.Keys(Keys.I);
                Assert.Equal(2, d.Get<int>("experience"));
                Assert.Equal(@"System\Menu_Main.wav", d.Speech.Last());
            }
        }

        [Fact]
        public void EscOnHelmAnnouncesTheMainMenuOnce()
        {
            using (var d = new Driver().Start())
            {
                d.Keys(Keys.H);
                d.Clear();
                d.Keys(Keys.Escape);
                // The clip is counted, so a second announcement from another screen's handler
                // would fail the test.
                Assert.Equal(1, d.Speech.Count(s => s == @"System\Menu_Main.wav"));
            }
        }

        [Fact]
        public void LeftOnCourseAnnouncesHelm()
        {
            using (var d = new Driver().Start())
            {
                d.Keys(Keys.H, Keys.C);
                d.Clear();
                d.Keys(Keys.Left);
                Assert.Equal(@"System\Menu_Helm.wav", d.Speech.Last());
            }
        }
    }
}
