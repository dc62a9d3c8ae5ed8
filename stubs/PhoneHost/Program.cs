// Stands in for the phone: launches the app, shows its screen and passes on the user's taps, back key and waiting.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;

namespace PhoneHost
{
    class Program
    {
        static void Main()
        {
            PhoneApplicationFrame frame = new taptowin.App().RootFrame;
            frame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            Show(frame);
            string line;
            while (frame.Content != null && (line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 2);
                string name = words.Length == 2 ? words[1] : "";
                try
                {
                    if (words[0] == "tap")
                        frame.Tap(name);
                    else if (words[0] == "press")
                        frame.Press(name);
                    else if (words[0] == "release")
                        frame.Release(name);
                    else if (words[0] == "back")
                        frame.BackKey();
                    else if (words[0] == "wait")
                        frame.Wait(TimeSpan.FromMilliseconds(int.Parse(name)));
                    else
                        throw new ArgumentException("unknown command " + words[0] + "; use tap, press or release NAME, back, or wait MS");
                }
                catch (Exception e) when (e is ArgumentException || e is FormatException)
                {
                    Console.WriteLine(e.Message);
                    continue;
                }
                Show(frame);
            }
            IsolatedStorageSettings.ApplicationSettings.Save();
        }
        static void Show(PhoneApplicationFrame frame)
        {
            if (frame.Content == null)
            {
                Console.WriteLine("== the app is closed");
                return;
            }
            Console.WriteLine("== " + frame.Content.GetType().Name);
            foreach (KeyValuePair<string, object> named in frame.Content.names)
            {
                if (named.Value is TextBlock)
                    Console.WriteLine("  " + named.Key + ": " + ((TextBlock)named.Value).Text);
                else if (named.Value is Image)
                    Console.WriteLine("  " + named.Key + ": " + Path.GetFileName(((BitmapImage)((Image)named.Value).Source).UriSource.OriginalString));
                else if (named.Value is Rectangle)
                    Console.WriteLine("  " + named.Key + ": at " + ((Rectangle)named.Value).Margin.Left + "," + ((Rectangle)named.Value).Margin.Top);
            }
        }
    }
}
