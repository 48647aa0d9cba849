/*
 * Renders chart text onto a copy of a background bitmap. DrawIntoBitmap compares the lower-cased
 * chart type name against its cases, calls the matching renderer and returns that renderer's
 * bitmap, or null when no case matches. getAVKundali fills twelve cells with four numbers each,
 * read from arrays on Model.DroidModel. It draws each number at a fixed pixel point taken from
 * four coordinate tables. Only n1 is a static field of the class; the other three tables are local
 * to getAVKundali.
 */
using System;
using Android.Graphics;


namespace DroidBL
{
    public partial class BMPFactory
    {
        /// <summary>
        /// Pixel points for the twelve cells, indexed by sign 1 to 12. Row 0 is a {0, 0} filler, so
        /// the sign number can be used directly as the index. Column 0 is x and column 1 is the
        /// text baseline y.
        /// </summary>
        internal static readonly int[,] n1 = new int[,] { { 0, 0 }, { 94, 47 }, { 150, 47 },{ 209, 47 }, { 209, 104 }, { 209, 167 }, { 209, 225 },
            { 150, 225 }, { 94, 225 }, { 35, 225 }, { 35, 167 }, { 35, 108 }, { 35, 47 } };

        /// <summary>
        /// type must not be null, since ToLower is called on it. bm goes to every renderer and tf
        /// to all but getAVKundali.
        /// </summary>
        public Bitmap DrawIntoBitmap(Bitmap bm, string type, Typeface tf)
        {
            Bitmap bmp = null;
            switch (type.ToLower())
            {
                case "grahakundali":
                case "amshakakundali":
                case "bhavakundali":
                case "drekanachakram":
                case "dwadashamsha":
                    bmp=getGeneralKundali(bm, type, tf);
                    break;

                case "horachakram":
                    bmp=getHoraKundali(bm, tf);
                    break;

                case "ashtakavarga-1":
                case "ashtakavarga-2":
                case "trikonashodhane-1":
                case "trikonashodhane-2":
                case "ekadhipatyashodhane-1":
                case "ekadhipatyashodhane-2":
                    bmp=getAVKundali(bm, type);
                    break;

                case "trimshamshakakoshtakam":
                    bmp=getTrimshamshaka(bm, tf);
                    break;
            }
            return bmp;
        }
        /// <summary>
        /// The four tables place one value in each of four blocks of cells. For sign 3, for
        /// example, the values go to (209,47), (448,47), (209,290) and (448,290).
        /// </summary>
        private Bitmap getAVKundali(Bitmap bm, string type)
        {
            int[,] n2 = new int[,] { { 0, 0}, { 334, 47 }, { 389, 47 }, { 448, 47 }, { 447, 104 }, { 447, 167 }, { 447, 225 },
                { 393, 225 }, { 335, 225 }, { 275, 225 }, { 275, 167 }, { 275, 108 }, { 275, 47 } };

            int[,] s1 = new int[,] { { 0, 0 }, { 334, 290 }, { 389, 290 }, { 448, 290 }, { 447, 345 }, { 447, 405 }, { 447, 464 },
                { 393, 464 }, { 335, 464 }, { 275,464 }, { 275, 405 }, { 275, 345 }, { 275, 290 } };

            int[,] s2 = new int[,] { { 0, 0},  {94, 290 }, { 150, 290 }, { 209, 290 }, { 209, 345 }, { 209, 405 }, { 209, 464 },
                { 150, 464 }, { 94, 464 }, { 35, 464 }, { 35, 405 }, { 35, 345 }, { 35, 290 } };

            // Copies bm into a new bitmap of the same size and pixel config. All text is drawn on
            // this copy, not on the caller's bitmap.
            Bitmap bmp= Bitmap.CreateBitmap(bm.Width, bm.Height, bm.GetConfig());
            Canvas c = new Canvas(bmp);
            Rect rect = new Rect(0, 0, bm.Width, bm.Height);
            c.DrawBitmap(bm, rect, rect, null);
         
            // Draws black text at size 25 with the Paint's default typeface, since no Typeface
            // reaches this method.
            Paint p = new Paint();
            p.TextSize = 25f;
            p.SetARGB(255, 0, 0, 0);
            p.AntiAlias = true;
            p.Dither = true;
            p.SetStyle(Paint.Style.FillAndStroke);
            p.StrokeJoin = Paint.Join.Bevel;
            p.StrokeWidth = 1;

            // sign runs from 1 to 12 and is used both as the second index into the model arrays
            // and as the row of each coordinate table.
            for (int sign = 1; sign <= 12; sign++)
            {
                // Each value starts out empty, so any slot the chosen type does not set draws no
                // text. This is the case for bottomRight in trikonashodhane-2 and
                // ekadhipatyashodhane-2.
                string topLeft = string.Empty;
                string topRight = string.Empty;
                string bottomLeft = string.Empty;
                string bottomRight = string.Empty;
                if (type.ToLower() == "ashtakavarga-1")
                {
                    topLeft = Model.DroidModel.personHoro.ashtaka[1, sign].ToString();
                    topRight = Model.DroidModel.personHoro.ashtaka[2, sign].ToString();
                    bottomLeft = Model.DroidModel.personHoro.ashtaka[3, sign].ToString();
                    bottomRight = Model.DroidModel.personHoro.ashtaka[4, sign].ToString();
                }
                else if (type.ToLower() == "ashtakavarga-2")
                {
                    topLeft = Model.DroidModel.personHoro.ashtaka[5, sign].ToString();
                    topRight = Model.DroidModel.personHoro.ashtaka[6, sign].ToString();
                    bottomLeft = Model.DroidModel.personHoro.ashtaka[7, sign].ToString();
                    // The second ashtakavarga view shows rows 5 to 7 and puts samudayaAshtaka in
                    // the fourth slot.
                    bottomRight = Model.DroidModel.personHoro.samudayaAshtaka[sign].ToString();
                }
                else if (type.ToLower() == "trikonashodhane-1")
                {
                    topLeft = Model.DroidModel.trikonaShodhane[1, sign].ToString();
                    topRight = Model.DroidModel.trikonaShodhane[2, sign].ToString();
                    bottomLeft = Model.DroidModel.trikonaShodhane[3, sign].ToString();
                    bottomRight = Model.DroidModel.trikonaShodhane[4, sign].ToString();
                }
                else if (type.ToLower() == "trikonashodhane-2")
                {
                    topLeft = Model.DroidModel.trikonaShodhane[5, sign].ToString();
                    topRight = Model.DroidModel.trikonaShodhane[6, sign].ToString();
                    bottomLeft = Model.DroidModel.trikonaShodhane[7, sign].ToString();
                }
                else if (type.ToLower() == "ekadhipatyashodhane-1")
                {
                    topLeft = Model.DroidModel.ekadhipathya[1, sign].ToString();
                    topRight = Model.DroidModel.ekadhipathya[2, sign].ToString();
                    bottomLeft = Model.DroidModel.ekadhipathya[3, sign].ToString();
                    bottomRight = Model.DroidModel.ekadhipathya[4, sign].ToString();
                }
                else if (type.ToLower() == "ekadhipatyashodhane-2")
                {
                    topLeft = Model.DroidModel.ekadhipathya[5, sign].ToString();
                    topRight = Model.DroidModel.ekadhipathya[6, sign].ToString();
                    bottomLeft = Model.DroidModel.ekadhipathya[7, sign].ToString();
                }

                // topLeft is drawn at the n1 points, topRight at n2, bottomLeft at s2 and
                // bottomRight at s1.
                int y = n1[sign, 1];
                int x = n1[sign, 0];
                c.DrawText(topLeft, x, y, p);
                y = n2[sign, 1];
                x = n2[sign, 0];
                c.DrawText(topRight, x, y, p);
                y = s2[sign, 1];
                x = s2[sign, 0];
                c.DrawText(bottomLeft, x, y, p);
                y = s1[sign, 1];
                x = s1[sign, 0];
                c.DrawText(bottomRight, x, y, p);
            }
            return bmp;
           
        }
    }
}
