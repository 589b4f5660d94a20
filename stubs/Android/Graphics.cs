// Stands in for the Android host: Android.Graphics and Android.Graphics.Drawables (sizes and
// names only; no pixels are drawn).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;
        public Color(int r, int g, int b, int a = 255) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }
        public static Color Argb(int alpha, int red, int green, int blue) => new Color(red, green, blue, alpha);

        /// <summary>
        /// Only hex strings are read here: a colour name such as red throws FormatException, where
        /// Android accepts it, and the leading # may be left out, which Android rejects.
        /// </summary>
        public static Color ParseColor(string s)
        {
            var v = Convert.ToUInt32(s.TrimStart('#'), 16);
            if (s.Length <= 7) v |= 0xff000000;
            return new Color((int)(v >> 16) & 255, (int)(v >> 8) & 255, (int)v & 255, (int)(v >> 24));
        }

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public class Bitmap : Java.Lang.Object
    {
        public int Width { get; private set; }
        public int Height { get; private set; }
        public bool IsRecycled { get; private set; }
        public void Recycle() => IsRecycled = true;
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap { Width = dstWidth, Height = dstHeight };

        /// <summary>The size from a PNG header (width and height in the IHDR chunk); other files read as 1×1.</summary>
        internal static Bitmap FromFile(string path)
        {
            var b = new byte[24];
            using (var f = File.OpenRead(path)) f.Read(b, 0, 24);
            int Big(int i) => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
            return b[1] == 'P' && b[2] == 'N' && b[3] == 'G' ? new Bitmap { Width = Big(16), Height = Big(20) } : new Bitmap { Width = 1, Height = 1 };
        }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Resources res, int id) => ((Drawables.BitmapDrawable)res.GetDrawable(id)).Bitmap;
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;
        public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }

    public class Paint : Java.Lang.Object { }

    public class Canvas : Java.Lang.Object
    {
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public interface ICallback { }
        internal string Name;
        public void SetCallback(ICallback cb) { }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
    }

    public class AnimationDrawable : Drawable
    {
        internal readonly List<Drawable> Frames = new List<Drawable>();
        public int NumberOfFrames => Frames.Count;
        public Drawable GetFrame(int index) => Frames[index];
        /// <summary>
        /// Start and Stop do nothing here; Android steps through the frames.
        /// </summary>
        public void Start() { }
        public void Stop() { }
    }
}
