// Stand-in for the Android platform: Android.Graphics, handed on to SkiaSharp, and Android.Util.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content.Res;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        internal readonly uint argb;

        private Color(uint argb)
        {
            this.argb = argb;
        }

        public static Color Black => new Color(0xff000000);

        public static Color DarkGoldenrod => new Color(0xffb8860b);

        // "#RRGGBB" or "#AARRGGBB".
        public static Color ParseColor(string colorString)
        {
            // Unlike Android, colour names such as "red" are not accepted here; whatever follows
            // the first character is read as hex.
            uint value = Convert.ToUInt32(colorString.Substring(1), 16);
            return new Color(colorString.Length == 7 ? value | 0xff000000 : value);
        }

        public override string ToString() => "#" + argb.ToString("x8");
    }

    public enum TypefaceStyle
    {
        Bold = 1
    }

    public class Typeface : Java.Lang.Object
    {
        internal SKTypeface sk;

        private Typeface()
        {
        }

        public static Typeface CreateFromAsset(AssetManager mgr, string path) => new Typeface { sk = SKTypeface.FromFile(mgr.FilePath(path)) ?? throw new FileNotFoundException("no font asset", path) };
    }

    public class Bitmap : Java.Lang.Object
    {
        internal readonly SKBitmap sk;

        internal Bitmap(SKBitmap sk)
        {
            this.sk = sk;
        }

        public int Width => sk.Width;

        public int Height => sk.Height;

        public Config GetConfig() => new Config(sk.Info);

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            var bitmap = new SKBitmap(new SKImageInfo(width, height, config.info.ColorType, config.info.AlphaType));
            bitmap.Erase(SKColors.Transparent);
            return new Bitmap(bitmap);
        }

        /// <summary>
        /// format is ignored and PNG is always written.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream) => sk.Encode(stream, SKEncodedImageFormat.Png, quality);

        public sealed class Config : Java.Lang.Object
        {
            internal readonly SKImageInfo info;

            internal Config(SKImageInfo info)
            {
                this.info = info;
            }
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            public static readonly CompressFormat Png = new CompressFormat();

            private CompressFormat()
            {
            }
        }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeStream(Stream stream)
        {
            SKBitmap bitmap = SKBitmap.Decode(stream);
            return bitmap == null ? null : new Bitmap(bitmap);
        }
    }

    public class Rect : Java.Lang.Object
    {
        internal readonly SKRect sk;

        public Rect(int left, int top, int right, int bottom)
        {
            sk = new SKRect(left, top, right, bottom);
        }
    }

    public class Paint : Java.Lang.Object
    {
        internal readonly SKPaint sk = new SKPaint();
        internal readonly SKFont font = new SKFont();

        public float TextSize
        {
            set => font.Size = value;
        }

        public bool AntiAlias
        {
            set => sk.IsAntialias = value;
        }

        public bool Dither
        {
            set => sk.IsDither = value;
        }

        public Join StrokeJoin
        {
            // The value given is ignored and the join is always bevel, while Android applies
            // whichever join is set.
            set => sk.StrokeJoin = SKStrokeJoin.Bevel;
        }

        public float StrokeWidth
        {
            set => sk.StrokeWidth = value;
        }

        public void SetARGB(int a, int r, int g, int b) => sk.Color = new SKColor((byte)r, (byte)g, (byte)b, (byte)a);

        /// <summary>
        /// The style given is ignored and paint always fills and strokes, while Android applies
        /// whichever style is set.
        /// </summary>
        public void SetStyle(Style style) => sk.Style = SKPaintStyle.StrokeAndFill;

        public Typeface SetTypeface(Typeface typeface)
        {
            font.Typeface = typeface?.sk;
            return typeface;
        }

        public enum Style
        {
            FillAndStroke = 2
        }

        public enum Join
        {
            Bevel = 2
        }
    }

    public class Canvas : Java.Lang.Object
    {
        private readonly SKCanvas sk;

        public Canvas(Bitmap bitmap)
        {
            sk = new SKCanvas(bitmap.sk);
        }

        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) => sk.DrawBitmap(bitmap.sk, src.sk, dst.sk, SKSamplingOptions.Default, paint?.sk);

        // y is the baseline, as on Android. As there, characters the typeface lacks are drawn with a system font that has them.
        public void DrawText(string text, float x, float y, Paint paint)
        {
            SKTypeface primary = paint.font.Typeface ?? SKTypeface.Default;
            TextElementEnumerator e = StringInfo.GetTextElementEnumerator(text);
            string run = "";
            SKTypeface runFace = primary;
            while (e.MoveNext())
            {
                string c = e.GetTextElement();
                SKTypeface face = paint.font.ContainsGlyphs(c) ? primary : SystemFonts.Value.FirstOrDefault(f => f.ContainsGlyphs(c))?.Typeface ?? primary;
                if (face != runFace)
                {
                    x = DrawRun(run, x, y, runFace, paint);
                    run = "";
                    runFace = face;
                }
                run += c;
            }
            DrawRun(run, x, y, runFace, paint);
        }

        private float DrawRun(string run, float x, float y, SKTypeface face, Paint paint)
        {
            using (var font = new SKFont(face, paint.font.Size))
            {
                sk.DrawText(run, x, y, SKTextAlign.Left, font, paint.sk);
                return x + font.MeasureText(run, paint.sk);
            }
        }

        private static readonly Lazy<SKFont[]> SystemFonts = new Lazy<SKFont[]>(() => new[] { SKTypeface.Default }
            .Concat(SKFontManager.Default.FontFamilies.Select(f => SKFontManager.Default.MatchFamily(f)).Where(t => t != null)).Select(t => new SKFont(t)).ToArray());
    }
}

namespace Android.Util
{
    public enum Base64Flags
    {
        Default = 0
    }

    public enum ComplexUnitType
    {
        Sp = 2
    }

    public static class Base64
    {
        // Android's DEFAULT: lines of 76 characters, each ending in '\n'.
        public static string EncodeToString(byte[] input, Base64Flags flags) => Regex.Replace(Convert.ToBase64String(input), ".{1,76}", "$0\n");
    }
}
