// Stands in for the Windows Phone runtime: the frame that shows the app's pages, with the phone's touch, back key and clock.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : FrameworkElement
    {
        public NavigationService NavigationService { get; internal set; }

        protected virtual void OnBackKeyPress(CancelEventArgs e)
        {
        }
        internal void BackKeyPress(CancelEventArgs e)
        {
            OnBackKeyPress(e);
        }
    }

    public class PhoneApplicationFrame : FrameworkElement
    {
        readonly Stack<PhoneApplicationPage> back = new Stack<PhoneApplicationPage>();

        public PhoneApplicationPage Content { get; private set; }

        /// <summary>
        /// Builds the page at once from the x:Class named in the embedded markup and returns true,
        /// whereas real navigation completes asynchronously and raises navigation events.
        /// </summary>
        public bool Navigate(Uri source)
        {
            Assembly assembly = Application.Current.GetType().Assembly;
            XElement root = XDocument.Load(assembly.GetManifestResourceStream(source.OriginalString.TrimStart('/'))).Root;
            Type type = assembly.GetType((string)root.Attribute(XName.Get("Class", "http://schemas.microsoft.com/winfx/2006/xaml")));
            PhoneApplicationPage page = (PhoneApplicationPage)Activator.CreateInstance(type);
            page.NavigationService = new NavigationService(this);
            if (Content != null)
                back.Push(Content);
            Content = page;
            return true;
        }
        public void GoBack()
        {
            Content = back.Pop();
        }
        public void RemoveBackEntry()
        {
            back.Pop();
        }
        public new void Tap(string name)
        {
            Press(name);
            Release(name);
        }
        public void Press(string name)
        {
            Element(name).Press();
        }
        public void Release(string name)
        {
            Element(name).Release();
        }
        /// <summary>
        /// Runs due timers first, then lets the page cancel; uncancelled, the previous page
        /// returns, or with none left Content becomes null, where a real phone would exit the app.
        /// </summary>
        public void BackKey()
        {
            Clock.Run(TimeSpan.Zero);
            PhoneApplicationPage page = Content;
            CancelEventArgs e = new CancelEventArgs();
            page.BackKeyPress(e);
            if (!e.Cancel)
                Content = back.Count == 0 ? null : back.Pop();
        }
        public void Wait(TimeSpan time)
        {
            Clock.Run(time);
        }
        UIElement Element(string name)
        {
            Clock.Run(TimeSpan.Zero);
            UIElement element = Content.FindName(name) as UIElement;
            if (element == null)
                throw new ArgumentException("no element named " + name + " on " + Content.GetType().Name);
            return element;
        }
    }
}

namespace System.Windows.Navigation
{
    public sealed class NavigationService
    {
        readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }
        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }
        public void GoBack()
        {
            frame.GoBack();
        }
        public void RemoveBackEntry()
        {
            frame.RemoveBackEntry();
        }
    }
}
