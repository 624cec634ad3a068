/*
 * Decodes a base64 string set on an Image into a BitmapImage and makes that bitmap the image's
 * source. A value that cannot be decoded into a picture clears the source.
 */
using System.IO;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
namespace Elravik.WinUI.Controls.AttachedProperties;

public class Base64SourceAttachedProperty
{
    public static string GetImageSource(DependencyObject obj)
    {
        return (string)obj.GetValue(ImageSourceProperty);
    }

    public static void SetImageSource(DependencyObject obj, string value)
    {
        obj.SetValue(ImageSourceProperty, value);
    }

    // Using a DependencyProperty as the backing store for ImageSource.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty ImageSourceProperty =
        DependencyProperty.RegisterAttached("ImageSource", typeof(string), typeof(Base64SourceAttachedProperty), new PropertyMetadata(string.Empty, OnImageSourceChanged));

    private static async void OnImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Only Image targets are handled; on any other element the value is stored but ignored.
        if (d is Image image && e.NewValue is string base64)
        {
            BitmapImage? bitmapImage = new BitmapImage();
            try
            {
                byte[] imageBytes = System.Convert.FromBase64String(base64);
                // The await sits inside the using block, so the stream is disposed only after the
                // bitmap has finished reading it.
                using (MemoryStream stream = new MemoryStream(imageBytes))
                {
                    await bitmapImage.SetSourceAsync(stream.AsRandomAccessStream());
                }
            }
            catch (Exception)
            {
                // An empty or malformed string, or bytes that are no picture, leave no image.
                bitmapImage = null;
            }
            // The source is set after decoding completes, so the image keeps its previous picture
            // until then; a value set while this one decoded has taken its place, and wins.
            if (GetImageSource(image) == base64)
            {
                image.Source = bitmapImage;
            }
        }
    }
}
