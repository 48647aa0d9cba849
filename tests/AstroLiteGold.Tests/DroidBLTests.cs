/*
 * Runs DroidBL helpers against real files and bitmaps. The first test writes the favourites file
 * into a fresh temporary folder and reads it back through the settings reader, the place search
 * and the delete call. The second builds a chart for one birth, draws each chart type onto a blank
 * bitmap, and checks that every graha's label sits in the cell of its own sign.
 */
using System;
using System.IO;
using System.Linq;
using Android.Graphics;
using DroidBL;
using DroidBL.Model;
using HoroScope;
using SkiaSharp;
using Xunit;

namespace AstroLiteGold.Tests
{
    public class DroidBLTests
    {
        [Fact]
        public void FavouritesFileIsFoundByItsReaders()
        {
            // A new temporary subfolder for each run keeps these files apart from any left by
            // other runs.
            string dir = Directory.CreateTempSubdirectory("droidbl").FullName;
            string latLon = System.IO.Path.Combine(dir, "LATLON.xml"), sett = System.IO.Path.Combine(dir, "UserSetting.xml");
            DroidHelper.createFavXML(latLon);
            UserSetting us = new UserSetting();
            us.getDefaultLang(sett);
            // The default location name is resolved through both files, and KUMBLE is expected
            // from the freshly created favourites file.
            Assert.Equal("KUMBLE", us.getDefaultLocationName(sett, latLon));
            // Two places of one name are both listed.
            System.Data.DataSet ds = new System.Data.DataSet();
            // ReadSchema keeps the file's columns and types, so the added row has the same shape
            // as the existing ones.
            ds.ReadXml(latLon, System.Data.XmlReadMode.ReadSchema);
            ds.Tables[0].Rows.Add("KUMBLE 2", "KUMBLE");
            // The prefix "KU" matches both rows, and they come back in the order they were stored.
            Assert.Equal(new[] { "KUMBLE", "KUMBLE 2" }, DroidHelper.getFavoritePlace(ds, "KU").Select(a => a.Value));
            Assert.True(new PlaceHelper().deleteFavPlace("KUMBLE", latLon));
        }

        [Fact]
        public void ChartsPutEachPlanetInTheCellOfItsSign()
        {
            HoroCommon.ConfigValue.langCode = "ENG";
            DroidModel.personHoro = new PersonHoro(5, 30, "+", "N", 74, 56, 12, 36, "E", new DateTime(1990, 5, 17, 10, 30, 0), "M");
            int[,] varga = DroidModel.personHoro.varga;
            Bitmap blank;
            // The blank 500×500 canvas is drawn white with SkiaSharp, encoded as PNG, then decoded
            // into an Android Bitmap for BMPFactory to draw on.
            using (SKBitmap white = new SKBitmap(500, 500))
            using (MemoryStream png = new MemoryStream())
            {
                white.Erase(SKColors.White);
                white.Encode(png, SKEncodedImageFormat.Png, 100);
                png.Position = 0;
                blank = BitmapFactory.DecodeStream(png);
            }
            BMPFactory bf = new BMPFactory();
            foreach (string type in new[] { "grahakundali", "amshakakundali", "bhavakundali", "drekanachakram", "dwadashamsha", "horachakram", "trimshamshakakoshtakam" })
                Assert.Equal(500, bf.DrawIntoBitmap(blank, type, null).Height);

            // The cells are indexed by sign number, and each cell holds its graha labels separated
            // by newlines.
            string[] cells = BMPFactory.getKundaliCells(varga, 1, null);
            for (int graha = 1; graha <= 11; graha++)
                Assert.Contains(DroidHelper.getGrahaList(graha), cells[varga[1, graha]].Split('\n'));
            // Exactly 11 labels across all cells means no graha is drawn twice.
            Assert.Equal(11, cells.Where(c => c != null).Sum(c => c.Split('\n').Length));
        }
    }
}
