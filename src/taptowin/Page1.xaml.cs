/*
 * Holds the instructions page. Its single back image highlights on press or enter, reverts on
 * leave, and on release returns to the previous page in the navigation journal.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;
namespace taptowin
{
    public partial class Page1 : PhoneApplicationPage
    {
        public Page1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Despite its generic name, this handler changes the back image, setting the same
        /// highlighted picture as back_MouseEnter.
        /// </summary>
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            back.Source = new BitmapImage(new Uri("/taptowin;component/Images/Back2.png", UriKind.RelativeOrAbsolute));
        }
        private void back_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            back.Source = new BitmapImage(new Uri("/taptowin;component/Images/Back1.png", UriKind.RelativeOrAbsolute));
            // GoBack pops the journal instead of navigating to the menu anew, so the existing menu
            // instance is shown and no new page is stacked.
            NavigationService.GoBack();
        }
        private void back_MouseEnter(object sender, MouseEventArgs e)
        {
            back.Source = new BitmapImage(new Uri("/taptowin;component/Images/Back2.png", UriKind.RelativeOrAbsolute));
        }
        private void back_MouseLeave(object sender, MouseEventArgs e)
        {
            back.Source = new BitmapImage(new Uri("/taptowin;component/Images/Back1.png", UriKind.RelativeOrAbsolute));
        }
    }
}
