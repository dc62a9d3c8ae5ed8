/*
 * Shows the result after a game. The "page" setting written by the game page decides which pair of
 * stored values is appended to the two labels: for "0", the classic best ("Score") and latest
 * ("score"); otherwise, the time-attack best ("taps") and latest ("taps1"). Both ways out, the
 * Back key and the main-menu image, remove the game page from the journal and go back past it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;
using System.Windows.Media.Imaging;
namespace taptowin
{
    public partial class Page3 : PhoneApplicationPage
    {
        public Page3()
        {
            InitializeComponent();
            // "page" is read without a Contains check; both game constructors write it before they
            // can navigate here.
            String a = IsolatedStorageSettings.ApplicationSettings["page"] as string;
            if (a.CompareTo("0") == 0)
            {
                if (IsolatedStorageSettings.ApplicationSettings.Contains("Score"))
                {
                    // Each label gains text only when its key exists; otherwise it keeps its XAML
                    // text.
                    text1.Text = text1.Text + IsolatedStorageSettings.ApplicationSettings["Score"] as string;
                }
                if (IsolatedStorageSettings.ApplicationSettings.Contains("score"))
                {
                    text2.Text = text2.Text + IsolatedStorageSettings.ApplicationSettings["score"] as string;
                }
            }
            else
            {
                if (IsolatedStorageSettings.ApplicationSettings.Contains("taps"))
                {
                    text1.Text = text1.Text + IsolatedStorageSettings.ApplicationSettings["taps"] as string;
                }
                if (IsolatedStorageSettings.ApplicationSettings.Contains("taps1"))
                {
                    text2.Text = text2.Text + IsolatedStorageSettings.ApplicationSettings["taps1"] as string;
                }
            }
        }
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the default Back keeps it from returning to the finished game.
            // RemoveBackEntry drops the game's journal entry, so GoBack lands on the entry before
            // it, which is the menu when the game was started from there.
            e.Cancel = true;
            NavigationService.RemoveBackEntry();
            NavigationService.GoBack();
        }
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            mainmenu.Source = new BitmapImage(new Uri("/taptowin;component/Images/Main Menu2.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// Although these three handlers are named for ContentPanel, they change the mainmenu
        /// image. Release leaves the page the same way as the Back key.
        /// </summary>
        private void ContentPanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            mainmenu.Source = new BitmapImage(new Uri("/taptowin;component/Images/Main Menu1.png", UriKind.RelativeOrAbsolute));
            NavigationService.RemoveBackEntry();
            NavigationService.GoBack();
        }
        private void ContentPanel_MouseEnter(object sender, MouseEventArgs e)
        {
            mainmenu.Source = new BitmapImage(new Uri("/taptowin;component/Images/Main Menu2.png", UriKind.RelativeOrAbsolute));
        }
        private void ContentPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            mainmenu.Source = new BitmapImage(new Uri("/taptowin;component/Images/Main Menu1.png", UriKind.RelativeOrAbsolute));
        }
    }
}
