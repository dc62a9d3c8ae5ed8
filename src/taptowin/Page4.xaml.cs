/*
 * Runs the time-attack mode. It uses the same jumping target as the classic page, but the 1 ms
 * dispatcher timer counts down from one minute and every tap on the rectangle is counted with no
 * limit. When the countdown ends, the timer and storyboard stop, the tap count is saved as the
 * latest and, if higher, as the best, and the result page opens. The constructor writes "page" =
 * "1" so the result page shows tap counts instead of classic scores.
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
    public partial class Page4 : PhoneApplicationPage
    {
        DispatcherTimer t = new DispatcherTimer();
        DateTime dt = new DateTime();
        TimeSpan ts = new TimeSpan();
        /// <summary>
        /// count is the number of taps in this round; x and y are the rectangle's current left and
        /// top margins.
        /// </summary>
        int count = 0, x, y;
        public Page4()
        {
            InitializeComponent();
            IsolatedStorageSettings ise = IsolatedStorageSettings.ApplicationSettings;
            if (!ise.Contains("page"))
                ise.Add("page", "1");
            else
                ise["page"] = "1";
            ise.Save();
            dt = DateTime.Now;
            t.Start();
            t.Interval = new TimeSpan(0, 0, 0, 0, 1);
            t.Tick += new EventHandler(dec_time);
            Random r = new Random();
            x = r.Next(378);
            y = r.Next(40, 668);
            Thickness ti = new Thickness(x, y, 0, 0);
            rectangle1.Margin = ti;
            myStoryboard.Begin();
        }
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            t.Stop();
            myStoryboard.Stop();
            // After stopping the timer and animation, the default Back is cancelled and GoBack is
            // called directly, so neither keeps running once the page is left.
            e.Cancel = true;
            NavigationService.GoBack();
        }
        private void dec_time(object sender, EventArgs e)
        {
            ts = DateTime.Now.Subtract(dt);
            // Remaining time is one minute minus the elapsed time. For example, 12.3 s elapsed
            // leaves 47.7 s, shown as "00", "47" and "700".
            ts = TimeSpan.FromMinutes(1) - ts;
            min.Text = ts.Minutes.ToString();
            sec.Text = ts.Seconds.ToString();
            mill.Text = ts.Milliseconds.ToString();
            if (min.Text.Length == 1)
                min.Text = "0" + min.Text;
            if (sec.Text.Length == 1)
                sec.Text = "0" + sec.Text;
            if (mill.Text.Length == 1)
                mill.Text = "00" + mill.Text;
            if (mill.Text.Length == 2)
                mill.Text = "0" + mill.Text;

            // Seconds falls to 0 once less than a full second is left (0.6 s remaining, for
            // example), so the round ends there. Overshooting zero gives negative components,
            // which also match.
            if (ts.Seconds <= 0)
            {
                t.Stop();
                myStoryboard.Stop();
                // The timer is stopped before taps() is called, so no later tick can call it again
                // and navigate a second time.
                taps();
            }

        }
        /// <summary>
        /// Keeps the best count under "taps", replaced only by a strictly higher count, and writes
        /// the latest under "taps1" every round; Page3 reads both. With a stored best of "20" and a
        /// count of 18, "taps" stays "20" and "taps1" becomes "18".
        /// </summary>
        private void taps()
        {
            String score;
            IsolatedStorageSettings ise = IsolatedStorageSettings.ApplicationSettings;
            if (!ise.Contains("taps"))
            {
                ise.Add("taps", count.ToString());
            }
            else
            {
                score = IsolatedStorageSettings.ApplicationSettings["taps"] as string;
                int high_score = Convert.ToInt32(score);
                if (count > high_score)
                    ise["taps"] = count.ToString();
            }
            ise.Save();
            if (!ise.Contains("taps1"))
            {
                ise.Add("taps1", count.ToString());
            }
            else
            {
                ise["taps1"] = count.ToString();
            }
            ise.Save();
            NavigationService.Navigate(new Uri("/Page3.xaml", UriKind.Relative));
        }
        private void rectangle1_Tap(object sender, GestureEventArgs e)
        {
            // Every tap counts here, with no upper limit, unlike the classic page's fifteen.
            count++;
            text1.Text = "Taps:" + count.ToString();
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
            myStoryboard.Begin();
        }
    }
}
