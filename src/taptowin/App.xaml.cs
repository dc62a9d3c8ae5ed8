/*
 * Creates the root frame at startup and makes it the visual root into which pages are navigated.
 */
using System.Windows;
using Microsoft.Phone.Controls;

namespace taptowin
{
    public partial class App : Application
    {
        public PhoneApplicationFrame RootFrame { get; private set; }
        public App()
        {
            InitializeComponent();
            RootFrame = new PhoneApplicationFrame();
            RootVisual = RootFrame;
        }
    }
}
