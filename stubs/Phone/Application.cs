// Stands in for the Windows Phone runtime: the application, its elements and the loading of their markup.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }
        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }

        internal static Stream GetResourceStream(Uri uri)
        {
            string[] parts = uri.OriginalString.TrimStart('/').Split(";component/");
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == parts[0]);
            Stream stream = assembly.GetManifestResourceStream(parts[1]);
            if (stream == null)
                throw new FileNotFoundException("no resource " + uri);
            return stream;
        }
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string assembly = resourceLocator.OriginalString.Split(";component/")[0] + ";component/";
            using (Stream stream = GetResourceStream(resourceLocator))
                Load(component, component, XDocument.Load(stream).Root, assembly);
        }
        /// <summary>
        /// Applies only event, Name, TextBlock Text, Image Source and Storyboard Duration
        /// attributes and ignores the rest, such as Margin, whereas the XAML loader sets every
        /// attribute it reads.
        /// </summary>
        static void Load(object component, object element, XElement markup, string assembly)
        {
            if (element != null)
                foreach (XAttribute a in markup.Attributes())
                {
                    EventInfo e = element.GetType().GetEvent(a.Name.LocalName);
                    if (e != null)
                        e.AddEventHandler(element, Delegate.CreateDelegate(e.EventHandlerType, component, a.Value));
                    else if (a.Name.LocalName == "Name")
                        ((FrameworkElement)component).names[a.Value] = element;
                    else if (a.Name.LocalName == "Text" && element is TextBlock)
                        ((TextBlock)element).Text = a.Value;
                    else if (a.Name.LocalName == "Source" && element is Image)
                        ((Image)element).Source = new BitmapImage(new Uri(assembly + a.Value.TrimStart('/'), UriKind.Relative));
                    else if (a.Name.LocalName == "Duration" && element is Storyboard)
                        ((Storyboard)element).Duration = TimeSpan.Parse(a.Value);
                }
            foreach (XElement child in markup.Elements())
            {
                // Types are matched by bare name in this assembly; an unmatched element is skipped
                // but its children still load, unlike the XAML parser, which throws on an unknown
                // element.
                Type type = typeof(Application).Assembly.GetTypes().FirstOrDefault(t => t.Name == child.Name.LocalName);
                Load(component, type == null ? null : Activator.CreateInstance(type), child, assembly);
            }
        }
    }

    public class UIElement
    {
        public event Input.MouseButtonEventHandler MouseLeftButtonDown;
        public event Input.MouseButtonEventHandler MouseLeftButtonUp;
        public event Input.MouseEventHandler MouseEnter;
        public event Input.MouseEventHandler MouseLeave;
        public event EventHandler<Input.GestureEventArgs> Tap;

        internal void Press()
        {
            if (MouseEnter != null)
                MouseEnter(this, new Input.MouseEventArgs());
            if (MouseLeftButtonDown != null)
                MouseLeftButtonDown(this, new Input.MouseButtonEventArgs());
        }
        internal void Release()
        {
            if (MouseLeftButtonUp != null)
                MouseLeftButtonUp(this, new Input.MouseButtonEventArgs());
            if (MouseLeave != null)
                MouseLeave(this, new Input.MouseEventArgs());
            if (Tap != null)
                Tap(this, new Input.GestureEventArgs());
        }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();
        public Thickness Margin { get; set; }

        public object FindName(string name)
        {
            object element;
            names.TryGetValue(name, out element);
            return element;
        }
    }

    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
        /// <summary>
        /// Get-only here, while the sides of Silverlight's Thickness can be set.
        /// </summary>
        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }
    }
}

namespace System.Windows.Ink
{
    internal class Stroke
    {
    }
}
