/*
 * Walks the screens from the intro to Quit by key presses, checking speech, the chosen level and
 * the screen number. Tests that need the intro skip Start and press Escape themselves. The rest
 * start a game, which clears the output first.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>Intro, experience menu, main menu, Information and Quit.</summary>
    public class MenuTests
    {
        [Fact]
        public void EscDuringTheIntroStopsItAndAnnouncesTheExperienceMenu()
        {
            using (var d = new Driver())
            {
                var tick = typeof(Game).GetMethod("IntroTimer_Tick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // Only three of the intro's ticks run, so Escape arrives partway through the
                // intro.
                for (int i = 0; i < 3; i++) tick.Invoke(d.Game, new object[] { null, System.EventArgs.Empty });
                d.Clear();
                d.Keys(Keys.Escape);
                Assert.Equal(new[] { @"System\Menu_Experience.wav" }, d.Speech);
                Assert.False(d.Get<Timer>("IntroTimer").Enabled);
                // The intro timer must stop, and the screen number must be 8.
                Assert.Equal(8, d.Get<int>("screen"));
            }
        }

        [Theory]
        [InlineData(3, Keys.A)]
        [InlineData(4, Keys.E)]
        [InlineData(3, Keys.Down, Keys.Down, Keys.Down, Keys.Enter)]
        [InlineData(5, Keys.Up, Keys.Enter)]
        public void ExperienceMenuStartsTheChosenLevel(int level, params Keys[] keys)
        {
            using (var d = new Driver())
            {
                d.Keys(Keys.Escape);
                d.Clear();
                d.Keys(keys);
                Assert.Equal(level, d.Get<int>("experience"));
                // The bridge sound is checked on the raw output line, which must end with loop.
                Assert.Contains(d.Output.Split('\n'), l => l.StartsWith(@"play Sounds\Federation_Bridge.wav") && l.EndsWith(" loop"));
                Assert.Contains(@"System\Vessel_Defiant.wav", d.Speech);
                Assert.Equal(@"System\Menu_Main.wav", d.Speech.Last());
            }
        }

        [Fact]
        public void BonusLevelHasOneBorgCubeAndNoCardassians()
        {
            using (var d = new Driver().Start(Keys.O))
            {
                d.Keys(Keys.I, Keys.B);
                // On level O, Information B speaks 01 cubes and C speaks 0 Cardassians, and the
                // Kraxon is already killed.
                Assert.Contains(@"System\01.wav", d.Speech);
                d.Clear();
                d.Keys(Keys.I, Keys.C);
                Assert.Contains(@"System\0.wav", d.Speech);
                Assert.False(d.Get<Borg>("borg").GetKilled());
                Assert.True(d.Get<Cardassian>("kraxon").GetKilled());
            }
        }

        [Fact]
        public void MainMenuArrowsSpeakTheItemsInOrderAndWrap()
        {
            using (var d = new Driver().Start())
            {
                // Eleven Downs pass all ten items and wrap to Helm. Then Up wraps back to Quit,
                // Home goes to Helm, Up goes to Quit, End stays on Quit, and Down wraps to Helm,
                // which gives the six trailing names below.
                d.Keys(Enumerable.Repeat(Keys.Down, 11).Concat(new[] { Keys.Up, Keys.Home, Keys.Up, Keys.End, Keys.Down }).ToArray());
                var items = new[] { "Helm", "Ops", "Tactical", "Information", "Restock", "Status", "Settings", "Vessels", "Move", "Quit" };
                var expected = items.Concat(new[] { "Helm", "Quit", "Helm", "Quit", "Quit", "Helm" }).Select(s => @"System\Option_" + s + ".wav");
                Assert.Equal(expected, d.Speech);
            }
        }

        [Fact]
        public void InformationSpeaksHowManyOfEachAreLeft()
        {
            using (var d = new Driver().Start())
            {
                d.Set("cubes", 1); d.Set("cardassians", 2); d.Set("starships", 3); d.Set("klingons", 4); d.Set("romulans", 6);
                foreach (var k in new[] { Keys.B, Keys.C, Keys.F, Keys.K, Keys.N }) d.Keys(Keys.I, k);
                // Substring(7, 2) strips the seven characters of System\ and keeps the two-digit
                // count, so romulans set to 6 must be spoken as 06.
                Assert.Equal(new[] { "01", "02", "03", "04", "06" }, d.Speech.Where(s => s != @"System\Menu_Information.wav" && s != @"System\Menu_Main.wav").Select(s => s.Substring(7, 2)));
            }
        }

        [Fact]
        public void QuitNGoesBackToTheMenuAndYClosesTheWindow()
        {
            using (var d = new Driver().Start())
            {
                d.Keys(Keys.Q, Keys.N);
                Assert.Equal(@"System\Menu_Main.wav", d.Speech.Last());
                // N on the Quit prompt keeps the window; only Y disposes it.
                Assert.False(d.Game.IsDisposed);
                d.Keys(Keys.Q, Keys.Y);
                Assert.True(d.Game.IsDisposed);
            }
        }
    }
}
