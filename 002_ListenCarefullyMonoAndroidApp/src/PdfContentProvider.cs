using Android.Content;
using Android.OS;

namespace ListenCarefullyMono.AndroidApp
{
    /// <summary>
    /// Serves files from the app's private files to other apps, such as a PDF viewer; the last
    /// segment of the URI names the file.
    /// </summary>
    [ContentProvider(new[] { Authority })]
    public class PdfContentProvider : ContentProvider
    {
        public const string Authority = "listencarefullymono.androidapp.pdfprovider";
        public static readonly Android.Net.Uri CONTENT_URI = Android.Net.Uri.Parse("content://" + Authority);

        public override bool OnCreate()
        {
            return true;
        }

        public override ParcelFileDescriptor OpenFile(Android.Net.Uri uri, string mode)
        {
            var file = Context.GetFileStreamPath(uri.LastPathSegment);
            return ParcelFileDescriptor.Open(file, ParcelFileMode.ReadOnly);
        }
    }
}
