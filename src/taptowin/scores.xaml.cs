/*
 * Shows the two stored bests: the classic score under "Score" and the time-attack tap count under
 * "taps". When a key is absent, "0" is appended to its label instead. Two reset images act as
 * buttons, highlighted on press or enter and normal on leave. On release, each overwrites one best
 * with "0" in application settings and rewrites its label.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;
using System.IO.IsolatedStorage;
namespace taptowin
{
    public partial class scores : PhoneApplicationPage
    {
        public scores()
        {
            InitializeComponent();
            // Settings are read only in the constructor, so the labels show the values present
            // when this page instance was created.
            if (IsolatedStorageSettings.ApplicationSettings.Contains("Score"))
            {
                text1.Text = text1.Text + IsolatedStorageSettings.ApplicationSettings["Score"] as string;
            }
            else
            {
                text1.Text = text1.Text + "0";
            }
            if (IsolatedStorageSettings.ApplicationSettings.Contains("taps"))
            {
                text2.Text = text2.Text + IsolatedStorageSettings.ApplicationSettings["taps"] as string;
            }
            else
            {
                text2.Text = text2.Text + "0";
            }
        }
        private void reset1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            reset1.Source = new BitmapImage(new Uri("/taptowin;component/Images/reset2.png", UriKind.RelativeOrAbsolute));
        }
        private void reset1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            reset1.Source = new BitmapImage(new Uri("/taptowin;component/Images/reset1.png", UriKind.RelativeOrAbsolute));
            // Storing "0" instead of removing the key keeps later comparisons working: the classic
            // page parses "Score" as an integer, so any new score above 0 replaces it.
            IsolatedStorageSettings.ApplicationSettings["Score"] = "0";
            // The label is replaced with fixed text instead of appended to, so its initial XAML
            // text does not matter here.
            text1.Text = "High Score:0";
        }
        private void reset1_MouseEnter(object sender, MouseEventArgs e)
        {
            reset1.Source = new BitmapImage(new Uri("/taptowin;component/Images/reset2.png", UriKind.RelativeOrAbsolute));
        }
        private void reset1_MouseLeave(object sender, MouseEventArgs e)
        {
            reset1.Source = new BitmapImage(new Uri("/taptowin;component/Images/reset1.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// The second reset button uses the same pair of pictures as the first, with reset2 as the
        /// highlighted one and reset1 as the normal one.
        /// </summary>
        private void reset2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            reset2.Source = new BitmapImage(new Uri("/taptowin;component/Images/reset2.png", UriKind.RelativeOrAbsolute));
        }
        private void reset2_MouseEnter(object sender, MouseEventArgs e)
        {
            reset2.Source = new BitmapImage(new Uri("/taptowin;component/Images/reset2.png", UriKind.RelativeOrAbsolute));
        }
        private void reset2_MouseLeave(object sender, MouseEventArgs e)
        {
            reset2.Source = new BitmapImage(new Uri("/taptowin;component/Images/reset1.png", UriKind.RelativeOrAbsolute));
        }
        private void reset2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            reset2.Source = new BitmapImage(new Uri("/taptowin;component/Images/reset1.png", UriKind.RelativeOrAbsolute));
            // In the same way, a stored "0" means the next time-attack round with at least one tap
            // sets a new best in "taps".
            IsolatedStorageSettings.ApplicationSettings["taps"] = "0";
            // Both labels get the same "High Score:0" text after a reset.
            text2.Text = "High Score:0";
        }
    }
}
