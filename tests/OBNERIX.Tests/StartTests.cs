/*
 * Without calling Start, Intro alone must speak the five intro clips in order and end on the
 * experience menu.
 */
using Xunit;

namespace OBNERIX.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartupPlaysTheIntroThenTheExperienceMenu()
        {
            using (var d = new Driver())
            {
                d.Intro();
                Assert.Equal(new[] {
                    @"System\Intro_Star_Trek.wav", @"System\Intro_Title.wav", @"System\Intro_Version.wav",
                    @"System\Intro_Author.wav", @"System\Intro_Trade_Marks.wav", @"System\Menu_Experience.wav" }, d.Speech);
            }
        }
    }
}
