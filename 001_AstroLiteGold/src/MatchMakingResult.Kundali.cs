using Android.Graphics;
using DroidBL;

namespace AstroLiteGold
{
    public partial class MatchMakingResult
    {
        /// <summary>
        /// The female or male rashi chart (varga row 1) or navamsha chart (row 4), drawn as
        /// BMPFactory draws its charts.
        /// </summary>
        private Bitmap getGeneralKundali(Bitmap back, string type)
        {
            int[,] varga = type.ToLower().StartsWith("female") ? MatchDetails.melaMeliModelFemale.personHoro.varga
                : MatchDetails.melaMeliModelMale.personHoro.varga;
            int row = type.ToLower().EndsWith("amshakakundali") ? 4 : 1;
            Typeface tf = Typeface.CreateFromAsset(Assets, "DroidSansFallback.ttf");
            return BMPFactory.drawKundali(back, BMPFactory.getKundaliCells(varga, row, null), tf);
        }
    }
}
