/*
 * Serves as the menu page. Four images act as buttons: each swaps between a normal and a
 * highlighted bitmap on pointer events and navigates to another page on release. Press and enter
 * show the highlighted picture, while leave and release restore the normal one, so a press dragged
 * off the image is visually reverted. Each image has its own set of handlers, and no state is
 * shared between them or kept on the page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;

namespace taptowin
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            // InitializeComponent loads the XAML, which creates the timeattack1, classic,
            // highscore and instructions image fields used by the handlers below and connects
            // those handlers, so none of them can run before it.
            InitializeComponent();
        }
        /// <summary>
        /// For timeattack1 the highlighted picture is "Time Attack2" and the normal one is "Time
        /// Attack1". The other three buttons instead add a trailing "1" for highlighted and no
        /// suffix for normal, so swapping a pair shows the wrong state.
        /// </summary>
        private void timeattack1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            timeattack1.Source = new BitmapImage(new Uri("/taptowin;component/Images/Time Attack2.png", UriKind.RelativeOrAbsolute));
        }
        private void timeattack1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Restoring the normal picture before navigating means the button looks unpressed if
            // this page instance is shown again after Back.
            timeattack1.Source = new BitmapImage(new Uri("/taptowin;component/Images/Time Attack1.png", UriKind.RelativeOrAbsolute));
            // Release opens the time-attack game, which counts taps on a moving target until one
            // minute has passed.
            NavigationService.Navigate(new Uri("/Page4.xaml", UriKind.Relative));
        }
        private void timeattack1_MouseLeave(object sender, MouseEventArgs e)
        {
            timeattack1.Source = new BitmapImage(new Uri("/taptowin;component/Images/Time Attack1.png", UriKind.RelativeOrAbsolute));
        }
        private void classic_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            classic.Source = new BitmapImage(new Uri("/taptowin;component/Images/Classic1.png", UriKind.RelativeOrAbsolute));
        }
        private void classic_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            classic.Source = new BitmapImage(new Uri("/taptowin;component/Images/Classic.png", UriKind.RelativeOrAbsolute));
            // Release opens the classic game, where fifteen taps on the moving target are timed
            // and scored.
            NavigationService.Navigate(new Uri("/Page2.xaml", UriKind.Relative));
        }
        private void classic_MouseLeave(object sender, MouseEventArgs e)
        {
            classic.Source = new BitmapImage(new Uri("/taptowin;component/Images/Classic.png", UriKind.RelativeOrAbsolute));
        }
        private void highscore_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            highscore.Source = new BitmapImage(new Uri("/taptowin;component/Images/Scores1.png", UriKind.RelativeOrAbsolute));
        }
        private void highscore_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            highscore.Source = new BitmapImage(new Uri("/taptowin;component/Images/Scores.png", UriKind.RelativeOrAbsolute));
            // The scores page shows the stored best of each mode and lets the player reset them.
            NavigationService.Navigate(new Uri("/scores.xaml", UriKind.Relative));
        }
        private void highscore_MouseLeave(object sender, MouseEventArgs e)
        {
            highscore.Source = new BitmapImage(new Uri("/taptowin;component/Images/Scores.png", UriKind.RelativeOrAbsolute));
        }
        private void instructions_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            instructions.Source = new BitmapImage(new Uri("/taptowin;component/Images/Instructions1.png", UriKind.RelativeOrAbsolute));
        }
        private void instructions_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            instructions.Source = new BitmapImage(new Uri("/taptowin;component/Images/Instructions.png", UriKind.RelativeOrAbsolute));
            // Page1 is the instructions page, whose only control is a back image.
            NavigationService.Navigate(new Uri("/Page1.xaml", UriKind.Relative));
        }
        private void instructions_MouseLeave(object sender, MouseEventArgs e)
        {
            instructions.Source = new BitmapImage(new Uri("/taptowin;component/Images/Instructions.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// Enter repeats the press handler's picture, so the highlight also appears when the
        /// pointer slides onto the image.
        /// </summary>
        private void timeattack1_MouseEnter(object sender, MouseEventArgs e)
        {
            timeattack1.Source = new BitmapImage(new Uri("/taptowin;component/Images/Time Attack2.png", UriKind.RelativeOrAbsolute));
        }
        private void classic_MouseEnter(object sender, MouseEventArgs e)
        {
            classic.Source = new BitmapImage(new Uri("/taptowin;component/Images/Classic1.png", UriKind.RelativeOrAbsolute));
        }
        private void highscore_MouseEnter(object sender, MouseEventArgs e)
        {
            highscore.Source = new BitmapImage(new Uri("/taptowin;component/Images/Scores1.png", UriKind.RelativeOrAbsolute));
        }
        private void instructions_MouseEnter(object sender, MouseEventArgs e)
        {
            instructions.Source = new BitmapImage(new Uri("/taptowin;component/Images/Instructions1.png", UriKind.RelativeOrAbsolute));
        }
    }
}
