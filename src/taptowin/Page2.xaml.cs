/*
 * Runs the classic mode. A target rectangle jumps to a random position each time a storyboard
 * completes, while a 1 ms dispatcher timer shows the time elapsed since the page was built. The
 * fifteenth tap on the rectangle stops the timer and animation, turns the last elapsed time into a
 * score, saves it and opens the result page. The constructor writes "page" = "0" so the result
 * page knows to show classic values, and x and y keep the current position so each jump moves away
 * from the last.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using System.Windows.Threading;
using System.IO.IsolatedStorage;
namespace taptowin
{
    public partial class page2 : PhoneApplicationPage
    {
        /// <summary>
        /// dt is the start instant and ts the elapsed span, which each tick refreshes; count is the
        /// number of taps so far, out of fifteen.
        /// </summary>
        DispatcherTimer t = new DispatcherTimer();
        DateTime dt = new DateTime();
        TimeSpan ts = new TimeSpan();
        /// <summary>
        /// x and y are the rectangle's current left and top margins, which myStoryboard_Completed
        /// compares against.
        /// </summary>
        int count = 0, x, y;
        float score = 0;
        public page2()
        {
            InitializeComponent();
            IsolatedStorageSettings ise = IsolatedStorageSettings.ApplicationSettings;
            if (!ise.Contains("page"))
                ise.Add("page", "0");
            else
                ise["page"] = "0";
            ise.Save();
            dt = DateTime.Now;
            // Interval and Tick are set just after Start, but this constructor runs on the UI
            // thread, so no tick can be dispatched before the handler is attached.
            t.Start();
            t.Interval = new TimeSpan(0, 0, 0, 0, 1);
            t.Tick += new EventHandler(inc_time);
            Random r = new Random();
            // This gives a left margin of 0 to 377 and a top margin of 40 to 667, because
            // Random.Next treats its upper bound as exclusive.
            x = r.Next(378);
            y = r.Next(40, 668);
            Thickness ti = new Thickness(x, y, 0, 0);
            rectangle1.Margin = ti;
            // Adding the int appends the digits "15" to whatever text the label got from the XAML.
            text1.Text = text1.Text + 15;
            myStoryboard.Begin();
        }
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            t.Stop();
            myStoryboard.Stop();
        }
        private void inc_time(object sender, EventArgs e)
        {
            ts = DateTime.Now.Subtract(dt);
            min.Text = ts.Minutes.ToString();
            sec.Text = ts.Seconds.ToString();
            mill.Text = ts.Milliseconds.ToString();
            // The display is padded to fixed widths: minutes and seconds to two digits,
            // milliseconds to three. For example, 7 ms becomes "007" and 45 ms becomes "045".
            if (min.Text.Length == 1)
                min.Text = "0" + min.Text;
            if (sec.Text.Length == 1)
                sec.Text = "0" + sec.Text;
            if (mill.Text.Length == 1)
                mill.Text = "00" + mill.Text;
            if (mill.Text.Length == 2)
                mill.Text = "0" + mill.Text;
        }
        private void myStoryboard_Completed(object sender, EventArgs e)
        {
            Random r = new Random();
            int a, b;
            Thickness ti;
            do
            {
                a = r.Next(378);
                b = r.Next(40, 668);
                ti = new Thickness(a, b, 0, 0);
            } while (((a >= x - 30) && (a <= x + 30)) || !((b < y - 30 && y > 69) || (b > y - 30)));
            x = a;
            y = b;
            rectangle1.Margin = ti;
            // Restarting the storyboard makes this handler run again when it completes, so the
            // target keeps jumping until the storyboard is stopped.
            myStoryboard.Begin();
        }
        private void rectangle1_Tap(object sender, GestureEventArgs e)
        {
            // This guard keeps count from passing fifteen. The label shows the taps remaining, so
            // after the third tap it reads "Taps Left:12".
            if (count < 15)
            {
                count++;
                text1.Text = "Taps Left:" + (15 - count).ToString();
            }
            if (count == 15)
            {
                t.Stop();
                // ts holds the value from the last timer tick, not a fresh reading. Runs of 15
                // minutes or more score 0.
                if (ts.Minutes <= 14 && ts.Hours == 0)
                {
                    float p = ts.Minutes;
                    float q = ts.Seconds;
                    float r = ts.Milliseconds;
                    // q is the total in seconds. The score is the whole part of 900/q times ten:
                    // 30.0 s gives 30, so 300; 45.5 s gives 19.78, so 19, then 190.
                    q = p * 60 + q + (r / 1000);
                    score = (int)(900 / q)*10;
                }
                else
                {
                    score = 0;
                }
                myStoryboard.Stop();
                // store runs before navigating, so the result page finds the new values when its
                // constructor reads them.
                store();
                NavigationService.Navigate(new Uri("/Page3.xaml", UriKind.Relative));
            }
        }
        /// <summary>
        /// Writes the latest score under "score" every time. It keeps the best under "Score",
        /// replacing it only when the new value is strictly higher; the two keys differ only in
        /// case.
        /// </summary>
        private void store()
        {
            String high_score;
            String score1 = score.ToString();
            IsolatedStorageSettings ise = IsolatedStorageSettings.ApplicationSettings;
            if (!ise.Contains("score"))
            {
                ise.Add("score", score1);
            }
            else
                ise["score"] = score1;
            ise.Save();
            if (!ise.Contains("Score"))
            {
                ise.Add("Score", score1);
            }
            else
            {
                high_score = IsolatedStorageSettings.ApplicationSettings["Score"] as string;
                // Both strings are compared as integers, so a new "190" leaves a stored "300" in
                // place.
                int s = Convert.ToInt32(high_score);
                int s1 = Convert.ToInt32(score1);
                if (s < s1)
                    ise["Score"] = score1;
            }
            ise.Save();
        }
    }
}
