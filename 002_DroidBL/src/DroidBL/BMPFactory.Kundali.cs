using System;
using Android.Graphics;


namespace DroidBL
{
    public partial class BMPFactory
    {
        /// <summary>
        /// Rashi, navamsha, bhava, drekana and dwadashamsha charts: varga rows 1, 4, 10, 2 and 6.
        /// </summary>
        private Bitmap getGeneralKundali(Bitmap bm, string type, Typeface tf)
        {
            int row = 1;
            switch (type.ToLower())
            {
                case "amshakakundali":
                    row = 4;
                    break;
                case "bhavakundali":
                    row = 10;
                    break;
                case "drekanachakram":
                    row = 2;
                    break;
                case "dwadashamsha":
                    row = 6;
                    break;
            }
            return drawKundali(bm, getKundaliCells(Model.DroidModel.personHoro.varga, row, null), tf);
        }

        /// <summary>
        /// Hora codes 1 and 4 (Ravi) go in Simha, 2 and 3 (Chandra) in Karka.
        /// </summary>
        private Bitmap getHoraKundali(Bitmap bm, Typeface tf)
        {
            return drawKundali(bm, getKundaliCells(Model.DroidModel.personHoro.varga, 7, new int[] { 0, 5, 4, 4, 5 }), tf);
        }

        /// <summary>
        /// Lord codes 1 to 5 (Kuja, Shani, Guru, Budha, Shukra) go in the lord's odd sign: Mesha,
        /// Kumbha, Dhanu, Mithuna and Tula.
        /// </summary>
        private Bitmap getTrimshamshaka(Bitmap bm, Typeface tf)
        {
            return drawKundali(bm, getKundaliCells(Model.DroidModel.personHoro.varga, 5, new int[] { 0, 1, 11, 9, 3, 7 }), tf);
        }

        /// <summary>
        /// Short labels of planets 1 to 11 by sign 1 to 12, one line each. The varga row gives the
        /// sign, or the code that signOf turns into a sign.
        /// </summary>
        internal static string[] getKundaliCells(int[,] varga, int row, int[] signOf)
        {
            string[] cells = new string[13];
            for (int graha = 1; graha <= 11; graha++)
            {
                int sign = signOf == null ? varga[row, graha] : signOf[varga[row, graha]];
                cells[sign] = cells[sign] == null ? DroidHelper.getGrahaList(graha) : cells[sign] + "\n" + DroidHelper.getGrahaList(graha);
            }
            return cells;
        }

        /// <summary>
        /// Writes each sign's lines on a copy of bm, in the n1 grid at twice its size (one chart
        /// fills the image). The lines are centred on the cell's point; a crowded cell gets smaller text.
        /// </summary>
        internal static Bitmap drawKundali(Bitmap bm, string[] cells, Typeface tf)
        {
            Bitmap bmp = Bitmap.CreateBitmap(bm.Width, bm.Height, bm.GetConfig());
            Canvas c = new Canvas(bmp);
            Rect rect = new Rect(0, 0, bm.Width, bm.Height);
            c.DrawBitmap(bm, rect, rect, null);

            Paint p = new Paint();
            p.SetARGB(255, 0, 0, 0);
            p.AntiAlias = true;
            p.Dither = true;
            p.SetStyle(Paint.Style.FillAndStroke);
            p.StrokeJoin = Paint.Join.Bevel;
            p.StrokeWidth = 1;
            p.SetTypeface(tf);

            for (int sign = 1; sign <= 12; sign++)
            {
                if (cells[sign] == null)
                    continue;
                string[] lines = cells[sign].Split('\n');
                float h = Math.Min(26f, 110f / lines.Length);
                p.TextSize = h - 1;
                float y = 2 * n1[sign, 1] - (lines.Length - 1) * h / 2;
                for (int i = 0; i < lines.Length; i++)
                    c.DrawText(lines[i], 2 * n1[sign, 0], y + i * h, p);
            }
            return bmp;
        }
    }
}
