/*
 * Exercises the app end to end through the stub frame: tests tap, press and release named
 * elements, press the back key and let the clock run, then check page types, texts, pictures and
 * box positions. xUnit builds a new JobTests for each test, so every test starts from a fresh App
 * on MainPage. The settings object is static and shared by all frames, so tests that compare
 * scores first reset the relevant best on the scores page. PlayClassic plays a whole classic game
 * and returns the score it expects.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using Xunit;

namespace taptowin.Tests
{
    public class JobTests
    {
        PhoneApplicationFrame frame;

        public JobTests()
        {
            frame = new App().RootFrame;
            frame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }
        string Text(string name)
        {
            return ((TextBlock)frame.Content.FindName(name)).Text;
        }
        string Picture(string name)
        {
            return Path.GetFileName(((BitmapImage)((Image)frame.Content.FindName(name)).Source).UriSource.OriginalString);
        }
        /// <summary>
        /// Waits the given milliseconds before the first tap and 20 ms after each later tap, so
        /// game time grows with wait; the game page is kept so its timer texts can be read after
        /// the app moves to Page3.
        /// </summary>
        int PlayClassic(int wait)
        {
            frame.Tap("classic");
            Assert.IsType<page2>(frame.Content);
            PhoneApplicationPage game = frame.Content;
            Rectangle box = (Rectangle)game.FindName("rectangle1");
            double left = box.Margin.Left;
            Assert.Equal("Taps Left:15", Text("text1"));
            frame.Wait(TimeSpan.FromMilliseconds(wait));
            if (wait > 1000)
                Assert.NotEqual(left, box.Margin.Left);
            // Fifteen taps in all: fourteen here, each lowering the count shown, and the last one
            // below, which ends the game.
            for (int remaining = 14; remaining > 0; remaining--)
            {
                frame.Tap("rectangle1");
                Assert.Equal("Taps Left:" + remaining, Text("text1"));
                frame.Wait(TimeSpan.FromMilliseconds(20));
            }
            frame.Tap("rectangle1");
            Assert.IsType<Page3>(frame.Content);
            // Total game time in seconds, e.g. min 0, sec 1, mill 250 gives 1.25.
            float seconds = int.Parse(((TextBlock)game.FindName("min")).Text) * 60 + int.Parse(((TextBlock)game.FindName("sec")).Text) + int.Parse(((TextBlock)game.FindName("mill")).Text) / 1000f;
            Assert.True(seconds > wait / 1000f);
            // Expected score: 900 over the seconds, truncated, times ten, so 1.25 s gives 720 × 10
            // = 7200.
            return (int)(900 / seconds) * 10;
        }

        [Fact]
        public void StartOpensMainMenuAndButtonsShowWhilePressed()
        {
            MainPage menu = Assert.IsType<MainPage>(frame.Content);
            Assert.Equal("Time Attack1.png", Picture("timeattack1"));
            Assert.Equal("Classic.png", Picture("classic"));
            Assert.Equal("Scores.png", Picture("highscore"));
            Assert.Equal("Instructions.png", Picture("instructions"));
            // Pressing only swaps to the pressed picture; the scores page opens on release.
            frame.Press("highscore");
            Assert.Equal("Scores1.png", Picture("highscore"));
            frame.Release("highscore");
            Assert.IsType<scores>(frame.Content);
            frame.BackKey();
            Assert.Same(menu, frame.Content);
            Assert.Equal("Scores.png", Picture("highscore"));
        }

        [Fact]
        public void InstructionsBackReturnsToMainMenu()
        {
            PhoneApplicationPage menu = frame.Content;
            frame.Tap("instructions");
            Assert.IsType<Page1>(frame.Content);
            frame.Tap("back");
            Assert.Same(menu, frame.Content);
        }

        [Fact]
        public void ScoresShowsTheBestAndResetsToZero()
        {
            // Plays a game so the classic best shown on Page3 can be compared with the scores
            // page.
            PlayClassic(100);
            string best = Text("text1");
            frame.Tap("mainmenu");
            frame.Tap("highscore");
            Assert.Equal(best, Text("text1"));
            frame.Tap("reset1");
            Assert.Equal("High Score:0", Text("text1"));
            frame.Tap("reset2");
            Assert.Equal("High Score:0", Text("text2"));
            // Leaving and reopening the scores page shows the zeros were kept in the settings.
            frame.BackKey();
            frame.Tap("highscore");
            Assert.Equal("High Score:0", Text("text1"));
            Assert.Equal("High Score:0", Text("text2"));
        }

        [Fact]
        public void ClassicScoresByTimeAndKeepsTheBest()
        {
            PhoneApplicationPage menu = frame.Content;
            // Clears the classic best so the first game below sets it.
            frame.Tap("highscore");
            frame.Tap("reset1");
            frame.BackKey();
            int first = PlayClassic(300);
            Assert.Equal("High Score:" + first, Text("text1"));
            Assert.Equal("Your Score:" + first, Text("text2"));
            frame.Tap("mainmenu");
            Assert.Same(menu, frame.Content);
            // A longer wait before tapping makes a slower game and a lower score, which must not
            // replace the best.
            int second = PlayClassic(1100);
            Assert.True(second < first);
            Assert.Equal("High Score:" + first, Text("text1"));
            Assert.Equal("Your Score:" + second, Text("text2"));
            // Back from the result page skips the finished game and lands on the menu.
            frame.BackKey();
            Assert.Same(menu, frame.Content);
        }

        [Fact]
        public void TimeAttackCountsTapsForOneMinute()
        {
            frame.Tap("highscore");
            frame.Tap("reset2");
            frame.BackKey();
            PhoneApplicationPage menu = frame.Content;
            frame.Tap("timeattack1");
            Assert.Equal("Taps:0", Text("text1"));
            for (int taps = 1; taps <= 3; taps++)
            {
                frame.Tap("rectangle1");
                Assert.Equal("Taps:" + taps, Text("text1"));
            }
            Assert.Equal("00", Text("min"));
            Assert.Equal("59", Text("sec"));
            // Sixty-one seconds lets the minute run out; the taps made become the score.
            frame.Wait(TimeSpan.FromSeconds(61));
            Assert.IsType<Page3>(frame.Content);
            Assert.Equal("High Score:3", Text("text1"));
            Assert.Equal("Your Score:3", Text("text2"));
            frame.BackKey();
            Assert.Same(menu, frame.Content);
        }

        [Fact]
        public void BackKeyStopsEitherGame()
        {
            PhoneApplicationPage menu = frame.Content;
            foreach (string mode in new[] { "classic", "timeattack1" })
            {
                frame.Tap(mode);
                PhoneApplicationPage game = frame.Content;
                Rectangle box = (Rectangle)game.FindName("rectangle1");
                frame.BackKey();
                Assert.Same(menu, frame.Content);
                // The left game's timer text and box position are read after leaving, and a
                // further 1.1 s must change neither, so the back key stopped its timers.
                string time = ((TextBlock)game.FindName("mill")).Text;
                double left = box.Margin.Left;
                frame.Wait(TimeSpan.FromMilliseconds(1100));
                Assert.Equal(time, ((TextBlock)game.FindName("mill")).Text);
                Assert.Equal(left, box.Margin.Left);
            }
        }
    }
}
