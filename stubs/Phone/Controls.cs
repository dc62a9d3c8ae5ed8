// Stands in for the Windows Phone runtime: the controls, shapes and pictures that the pages show.
using System;

namespace System.Windows.Controls
{
    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Image : FrameworkElement
    {
        public Media.ImageSource Source { get; set; }
    }
}

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement
    {
    }
}

namespace System.Windows.Media
{
    public class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            // Throws on a missing picture; the phone raises ImageFailed instead.
            Application.GetResourceStream(uriSource).Dispose();
            UriSource = uriSource;
        }
        public Uri UriSource { get; }
    }
}
