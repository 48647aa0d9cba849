/*
 * Computes a birth or prashna chart from a time, a place and several prashna inputs, and turns the
 * results into localized HTML pages. createHoro runs the calculators in a fixed order and writes
 * every result into static DroidModel fields, because later steps read what earlier ones produced:
 * chart, dasha window, panchanga, calendar names, strengths, rashmi, prashna, and then the
 * introduction strings and two label-value arrays. Most static ...ToHTML methods take a DataSet
 * table and hide bookkeeping columns listed in a small Hashtable. They translate headings through
 * a per-language Hashtable chosen by ConfigValue.langCode (eng, kan or mal) and shade data rows
 * alternately. The remaining helpers build option lists of Animal name-value pairs, a fixed
 * time-zone list, a default favourites XML file and a LIKE-escaped place search.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using HoroCommon;
using HoroScope;
using HoroScope.DAL;
using DroidBL.Model;
using System.Text;

using Phal;
using ShadBalas;
using PrashnaMarga;

namespace DroidBL
{
    /// <summary>
    /// Holds one instance entry point, createHoro, whose results live in static DroidModel fields
    /// rather than in this object, plus static renderers. Some renderers read a DataSet passed in,
    /// others read those same DroidModel fields. Because the state is static, a second createHoro
    /// call overwrites the previous chart for every reader.
    /// </summary>
    class DroidHelper
    {
        /// <summary>
        /// The zone hour and minute come with pN, which is printed beside them in the introduction,
        /// and the coordinates come as degrees and minutes with the letters nS and eW. dob is the
        /// moment being charted, timeFormat selects the sunrise handling, and the remaining
        /// integers and strings are the prashna inputs. Nothing is returned: every product lands in
        /// DroidModel, and several steps read values that earlier steps stored there, so the
        /// statements cannot be reordered freely.
        /// </summary>
        internal void createHoro(double zHour, double zMinute, string pN, string nS, double longdeg, double longmt,
            double latdeg, double latmt, string eW, DateTime dob, string timeFormat, string sex,
            int swarna, int pruchchaka, string ashtaMangalaNo, int janmaRashi, int numTambula, int sprushtanga, string bPlace)
        {
            // Configuration is set up before anything else here, because this method and every
            // renderer read ConfigValue static members such as dasStValue, dasEndValue,
            // dashaStartType and langCode.
            ConfigValue c = new ConfigValue();
            c.setConfigValue();
            // One HoroUtil instance serves all the calendar and formatting helpers below: ghati
            // conversion, savana date, kollam, ruthu, samvathsara, soura and chandra masa,
            // rectified sunrise hours and the sputa tables.
            HoroUtil h = new HoroUtil();
            // The PersonHoro built here is the shared chart. Its plnt, varga, bhava, udayadi,
            // ashtaka, julianmodel and retrograde flags feed nearly every later call, so it must
            // exist before the dasha and panchanga steps.
            DroidModel.personHoro = new PersonHoro(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dob, "M");
            DashaCalculation d = new DashaCalculation();
            // The dasha window defaults to offsets in whole years from birth, taken from
            // configuration. AddYears keeps the day and month, and moves 29 February to 28
            // February when the target year is not a leap year.
            DateTime fromDate = dob.AddYears(ConfigValue.dasStValue);
            DateTime toDate = dob.AddYears(ConfigValue.dasEndValue);
            // With start type SD, in any case, the window starts now instead of at the configured
            // offset. If the configured end already lies in the past, it is pushed to two years
            // from now so the range still runs forward. For example, a birth 70 years ago with an
            // end offset of 60 years gives an end ten years back, which becomes now plus two
            // years.
            if (ConfigValue.dashaStartType.ToUpper() == "SD")
            {
                fromDate = DateTime.Now;
                if (toDate <= fromDate) { toDate = fromDate.AddYears(2); }
            }

            // GetDashaData receives element 2 of plnt, the birth moment and the window computed
            // above. The balance figures it leaves on d are read on the next lines, so those reads
            // must follow this call.
            DroidModel.dashaDS = d.GetDashaData(DroidModel.personHoro.plnt[2], dob, fromDate, toDate);
            // Each balance component is converted by printing it and parsing the text, so it must
            // print as a whole number. The four values appear in getJananaString as the years,
            // months, days and ghati of the balance.
            DroidModel.dashaVarsha = int.Parse(d.vimdasvar.ToString());
            DroidModel.dashaTing = int.Parse(d.vimdasting.ToString());
            DroidModel.dashaDina = int.Parse(d.vimdasdin.ToString());
            DroidModel.dashaGhati = int.Parse(d.vimdasgati.ToString());
            
            // getJananaString prints shishtaDasha as the name of the dasha whose balance is given.
            DroidModel.shishtaDasha = d.shishtaDasha;
            // The ghati count from sunrise to birth is computed once and reused: Panchanga,
            // ShadBala, prashnaMarga and the formatted strGhatiVighati all take this same value.
            double udayadiGhati = h.getUdayadiGhatiVighati(dob, DroidModel.personHoro.udayadi);
            // Panchanga gets the same location inputs as the chart, plus the ghati value and
            // timeFormat. Everything the introduction strings say about paksha, tithi, nakshatra,
            // yoga and karana is copied out of it below.
            Panchanga panchanga = new Panchanga(DroidModel.personHoro.plnt, dob, DroidModel.personHoro.udayadi,
                zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, udayadiGhati, timeFormat);

            // These names fill the second introduction paragraph, which describes the moment of
            // birth itself.
            DroidModel.pakshaName = panchanga.pakshaName;
            DroidModel.rashiName = panchanga.rashiName;
            DroidModel.tithiName = panchanga.tithiName;
            DroidModel.yogaName = panchanga.yogaName;
            DroidModel.nakshathra = panchanga.nakName;
            // The pada number is printed in the type 2 paragraph and also passed to
            // KalaChakraDasha with the nakshatra index.
            DroidModel.padaNo = panchanga.pada;
            // The numeric indices stay local: nakNo goes to KalaChakraDasha and prashnaMarga,
            // while tithiNo and karNo go only to prashnaMarga.
            int nakNo = panchanga.nakNo;
            int tithiNo = panchanga.tithiNo;
            int karNo = panchanga.karanaNo;
            double yogNo = panchanga.yogaNo;
            // ayanaName is printed directly before ruthu in the type 1 paragraph.
            DroidModel.ayanaName = panchanga.ayanaName;
            DroidModel.karanaName = panchanga.karanaName;
            // The nitya values come from the panchanga's inner model and fill the type 1
            // paragraph. Each element is shown with its ghati, its vighati and a clock time in
            // parentheses; the paragraph itself notes that the parentheses hold hour-minute form.
            DroidModel.nityaPaksha = panchanga.model.nityaPaksha;
            DroidModel.nityaTithi = panchanga.model.nityaTithi;
            DroidModel.nityaTithiGhati = panchanga.model.nityaTithiGhati;
            DroidModel.nityaTithiVighati = panchanga.model.nityaTithiVighati;
            DroidModel.tithiTime = panchanga.model.tithiTime;
            DroidModel.nityaNakshatra = panchanga.model.nityaNakshatra;
            DroidModel.nityaNakshatraGhati = panchanga.model.nityaNakshatraGhati;
            DroidModel.nityaNakshatraVighati = panchanga.model.nityaNakshatraVighati;
            DroidModel.nakTime = panchanga.model.nakTime;
            DroidModel.nityaYoga = panchanga.model.nityaYoga;
            DroidModel.nityaYogaGhati = panchanga.model.nityaYogaGhati;
            DroidModel.nityaYogaVighati = panchanga.model.nityaYogaVighati;
            DroidModel.yogaTime = panchanga.model.yogaTime;
            DroidModel.nityaKarana = panchanga.model.nityaKarana;
            DroidModel.nityaKaranaGhati = panchanga.model.nityaKaranaGhati;
            DroidModel.nityaKaranaVighati = panchanga.model.nityaKaranaVighati;
            DroidModel.karanaTime = panchanga.model.karanaTime;
            DroidModel.drekana = panchanga.model.drekana;
            // getJananaString prints the adyanta, gata and asia figures, each with ghati, vighati
            // and anuvighati, as the whole span of the nakshatra, the part completed and the part
            // remaining.
            DroidModel.nakAdyantaGhati = panchanga.model.nakAdyantaGhati;
            DroidModel.nakAdyantaVighati = panchanga.model.nakAdyantaVighati;
            DroidModel.nakGataGhati = panchanga.model.nakGataGhati;
            DroidModel.nakGataVighati = panchanga.model.nakGataVighati;
            DroidModel.nakAsiaGhati = panchanga.model.nakAsiaGhati;
            DroidModel.nakAsiaVighati = panchanga.model.nakAsiaVighati;
            DroidModel.nakAdyantaAnuVighati = panchanga.model.nakAdyantaAnuVighati;
            DroidModel.nakAsiaAnuVighati = panchanga.model.nakAsiaAnuVighati;
            DroidModel.nakGataAnuVighati = panchanga.model.nakGataAnuVighati;

            KalaChakraDasha k = new KalaChakraDasha();
            // Kala chakra dasha needs the nakshatra index and pada from the panchanga block above,
            // so it must stay after that block.
            DroidModel.kalaChakraDS = k.kalaChakraDasha(DroidModel.personHoro.plnt, dob, nakNo, DroidModel.padaNo);

            // savanaDt, derived from the sunrise data and dob, drives the weekday, kollam, ruthu,
            // samvathsara and soura month lookups instead of dob itself. It is later passed to
            // ShadBala as well.
            DateTime savanaDt = h.savanaDinacalc(DroidModel.personHoro.udayadi, dob);
            // Convert.ToInt32 on a DayOfWeek yields 0 for Sunday through 6 for Saturday. That
            // number selects the savana vara name and is handed to ShadBala and prashnaMarga.
            DroidModel.intOfSavana = Convert.ToInt32(savanaDt.DayOfWeek);
            // The cast truncates toward zero, so a day count of 10.7 becomes 10. The result is
            // shown as the gata kali dina row of the introduction.
            DroidModel.kaliDina = (int)DroidModel.personHoro.bhava.kaliDina;
            // Kollam and ruthu are looked up from the savana date together with the same zone and
            // coordinate inputs.
            DroidModel.kollam = h.getKollam(savanaDt, zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW);
            DroidModel.ruthu = h.getRuthu(savanaDt, zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW);
            PanchangaDB p = new PanchangaDB();
            // Two weekdays are kept: savanaDina from savanaDt and actualVara from the calendar
            // date of dob. They differ whenever savanaDt falls on another date than dob.
            DroidModel.savanaDina = p.varaNames(DroidModel.intOfSavana);
            DroidModel.actualVara = p.varaNames(Convert.ToInt32(dob.DayOfWeek));
            // The callee must assign every out argument, so these empty defaults are replaced as
            // soon as the calls below return.
            DroidModel.souraMasa = string.Empty;
            DroidModel.samvathsara = string.Empty;
            DroidModel.shakaVarsha = string.Empty;
            DroidModel.souraDina = string.Empty;
            // The start dates of the samvathsara and of the soura month come back through out
            // arguments. Below, only ShadBala uses them.
            DateTime samvathAdyantaDt = new DateTime(); 
            // The samvathsara and shaka year are written straight into DroidModel static fields
            // through out arguments, and both are printed in the type 1 paragraph.
            h.getSamvathsara(savanaDt, out DroidModel.samvathsara, out DroidModel.shakaVarsha, out samvathAdyantaDt,
                zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW);
            DateTime souraMonthAdyantaDt = new DateTime();
            // The soura masa and soura day, also written through out arguments, appear in the type
            // 1 paragraph after the chandra masa.
            h.getSouraMasa(savanaDt, out DroidModel.souraMasa, out DroidModel.souraDina, out souraMonthAdyantaDt, zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW);
            // Chandra masa uses dob itself, the zone hour and minute truncated to int, and the
            // sunrise hour from udayadi, not savanaDt.
            DroidModel.chandraMasa = h.getChandraMasa(dob, (int)zHour, (int)zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, DroidModel.personHoro.udayadi.udayaHours);
            DroidModel.grahaNames = p.grahaNameList();
            DroidModel.prashnaGrahaNames = p.prashnaGrahaNameList();

            // Dinamana is multiplied by 2.5 before formatting, so a value of 12 is passed on as
            // 30. The formatted text becomes the dinamana row of the introduction.
            DroidModel.dinaMana = h.getGhatiVighati(DroidModel.personHoro.bhava.dinaMana *2.5);
            // This is the same sunrise-to-birth ghati value as before, shown as the completed
            // ghati in the type 2 paragraph.
            DroidModel.strGhatiVighati = h.getGhatiVighati(udayadiGhati);

            // Sunrise and sunset hours are chosen per time format. Only the hour part is adjusted;
            // the minutes and seconds always come from udayadi unchanged.
            int udayaHrs = 0;
            int asthaHrs = 0;

            // Any format other than STANDARD, compared in upper case, is passed upper-cased to
            // getRectifidUdayastha, which returns both hours through out arguments.
            if (timeFormat.ToUpper() != "STANDARD")
            {
                //Here Udaya happens after the day light , because time zone is changed
                h.getRectifidUdayastha(DroidModel.personHoro.udayadi.udayaHours, DroidModel.personHoro.udayadi.asthaHours,
                    timeFormat.ToUpper(), out udayaHrs, out asthaHrs);
            }
            else
            {
                // For standard time the hours are the computed sunrise and sunset hours truncated
                // to int.
                udayaHrs = (int)DroidModel.personHoro.udayadi.udayaHours;
                asthaHrs = (int)DroidModel.personHoro.udayadi.asthaHours;
            }

            // Hours, minutes and seconds are zero-padded to two digits and joined by
            // space-colon-space, so 6 h 5 m 9 s reads 06 : 05 : 09. Both strings fill the sunrise
            // and sunset rows of introArray.
            DroidModel.udayaTime = udayaHrs.ToString().PadLeft(2, '0') + " : " + DroidModel.personHoro.udayadi.udayaMinute.ToString().PadLeft(2, '0') + " : " + DroidModel.personHoro.udayadi.udayaSecond.ToString().PadLeft(2, '0');
            DroidModel.asthaTime = asthaHrs.ToString().PadLeft(2, '0') + " : " + DroidModel.personHoro.udayadi.asthaMinute.ToString().PadLeft(2, '0') + " : " + DroidModel.personHoro.udayadi.asthaSecond.ToString().PadLeft(2, '0');
            
            // The ayanamsha name and the display text for sex are stored for the pages; sex is
            // also passed on to prashnaMarga below.
            DroidModel.ayanaNm = h.getAyanamshaName();
            DroidModel.sexName = h.setSexName(sex);

            // The graha sputa DataSet takes the retrograde flags for Kuja through Shani. The type
            // 1 paragraph reads the Nakshathra column of its first table's first row as the
            // mahanakshatra, so that table must not be empty.
            DroidModel.grahaSputa = h.getGrahaSputa(DroidModel.personHoro.plnt, DroidModel.personHoro.isVakraKuja, DroidModel.personHoro.isVakraBudha, DroidModel.personHoro.isVakraGuru, DroidModel.personHoro.isVakraShukra, DroidModel.personHoro.isVakraShani);
            AshtakaVargaShodhane a = new AshtakaVargaShodhane();
            // Trikona shodhane runs on the raw ashtaka values, and its output is the input of
            // ekadhipathya shodhane, so the two calls must keep this order.
            DroidModel.trikonaShodhane = a.getTrikonaShodhane(DroidModel.personHoro.ashtaka, DroidModel.personHoro.varga);
            DroidModel.ekadhipathya = a.ekadhipathyaShodhane(DroidModel.trikonaShodhane, DroidModel.personHoro.varga);

            // The ten-slot array allocated here is replaced by the array getMoudya returns. That
            // array is turned into moudyaStr and later reused by RashmiGanitha.
            int[] moudya = new int[10];
            Phal.Moudya moud = new Phal.Moudya();
            moudya = moud.getMoudya(dob);
            DroidModel.moudyaStr = moud.getMoudyaString(moudya);      

            Phal.PhalCalc phalCalc = new Phal.PhalCalc();
            // The GrahaCollections built from plnt and varga is one object handed to ShadBala,
            // BhavaBala, prashnaMarga and KrooraDrekana, so all of them see the same graha
            // grouping.
            GrahaCollections gc = phalCalc.getGrahaCollection(DroidModel.personHoro.plnt, DroidModel.personHoro.varga);

            ShadBala s = new ShadBala();
            // ShadBala is the widest consumer. It needs the bhava cusps, the ghati since sunrise,
            // dinardha, the savana date and weekday, the julian day, jupG0 and satG0 from the
            // chart, and the samvathsara and soura-month start dates. It can only run after all of
            // those are computed above.
            DroidModel.shadBalaDS = s.getShadbala(DroidModel.personHoro.plnt, DroidModel.personHoro.varga, gc, DroidModel.personHoro.bhava.bhavaAdi,
                DroidModel.personHoro.bhava.bhavaMadhya, udayadiGhati, DroidModel.personHoro.udayadi.dinardha, savanaDt,
                DroidModel.intOfSavana, DroidModel.personHoro.julianmodel.julianDayTime, DroidModel.personHoro.jupG0,
                DroidModel.personHoro.satG0, dob, DroidModel.personHoro.udayadi.udayaHours,
                samvathAdyantaDt, souraMonthAdyantaDt, longdeg, longmt, eW);

            RashmiGanitha rg = new RashmiGanitha();
            // Rashmi sputa depends on both the moudya array and the ShadBala DataSet, so it must
            // follow both of them.
            DroidModel.rashmiDS = rg.getRashmiSputa(DroidModel.personHoro.plnt, DroidModel.personHoro.varga, moudya, DroidModel.shadBalaDS,
                DroidModel.personHoro.isVakraKuja, DroidModel.personHoro.isVakraBudha, DroidModel.personHoro.isVakraGuru,
                DroidModel.personHoro.isVakraShukra, DroidModel.personHoro.isVakraShani);

            BhavaBala bb = new BhavaBala();
            // Bhava bala reuses the ShadBala DataSet and the same graha collection, together with
            // the bhava midpoints and plnt.
            DroidModel.bhavaBalaDS = bb.getBhavaBala(DroidModel.shadBalaDS, gc, DroidModel.personHoro.bhava.bhavaMadhya, DroidModel.personHoro.plnt);
            // Ayana sputa is computed from element 0 of plnt alone.
            DroidModel.ayanaSputa = h.getAyanaSputa(DroidModel.personHoro.plnt[0]);
            // The ashtaka koshtaka combines the per-graha ashtaka values with the samudaya totals.
            // The bhava table takes the cusp starts and midpoints, and the saptha varga table
            // takes varga.
            DroidModel.ashtakaKoshtaka = h.getAshtakaKoshtaka(DroidModel.personHoro.ashtaka, DroidModel.personHoro.samudayaAshtaka);
            DroidModel.bhavaAdiMadhya = h.getBhavaSputaAdi(DroidModel.personHoro.bhava.bhavaAdi, DroidModel.personHoro.bhava.bhavaMadhya);
            DroidModel.sapthaVargaDS = h.getSapthaVargaKoshtaka(DroidModel.personHoro.varga);
            // The tambula count and sprushtanga rashi are stored here first, because prashnaMarga
            // reads DroidModel.tambula and getSprushtanga reads spurushtangaRashi further down.
            DroidModel.tambula = numTambula;
            DroidModel.spurushtangaRashi = sprushtanga;

            PhalUtil phalUtil = new PhalUtil();
            // As with moudya, the twelve-slot array is replaced by the one getDwadashaBhava
            // returns; the result is passed on only to prashnaMarga.
            int[] dwadasha = new int[12];
            dwadasha = phalUtil.getDwadashaBhava(DroidModel.personHoro.varga);

            PrashnaMargam pm = new PrashnaMargam();
            // prashnaMarga combines the chart with the raw prashna inputs and the panchanga
            // indices. Its model supplies the prashna DataSet and the chatra rashi row of pArray.
            DroidModel.prashnaModel = pm.prashnaMarga(DroidModel.personHoro.plnt, dob,
                DroidModel.personHoro.udayadi, DroidModel.personHoro.julianmodel, swarna,
                pruchchaka, DroidModel.tambula, ashtaMangalaNo, nakNo, DroidModel.personHoro.varga, tithiNo,
                DroidModel.intOfSavana, gc, karNo, janmaRashi, sex, udayadiGhati,
                dwadasha, DroidModel.personHoro.bhava.bhavaMadhya, DroidModel.personHoro.ayanaValue);

            CreatePrashnaDS createPrashnaDS = new CreatePrashnaDS();
            // getPrashnaGanitaToHTML expects a DataSet holding a Prashna table with a Group
            // column.
            DroidModel.prashnaDS = createPrashnaDS.getPrashnaDS(DroidModel.prashnaModel);

            // Each getter turns one number into display text. Swarna, pruchchaka and janmaRashi
            // come straight from the caller; the udaya lagna, lagnamsha and chandra rashi are read
            // from fixed cells of varga.
            DroidModel.arooda = pm.getprashnaRashi(swarna);
            DroidModel.pruchchakaNakStr = pm.getprashnaNak(pruchchaka);
            DroidModel.janmaRashiStr = pm.getjanmaRashi(janmaRashi);
            DroidModel.udayaLagna = pm.getUdayaLagna(DroidModel.personHoro.varga[1, 10]);
            DroidModel.lagnamSha = pm.getLagnamsha(DroidModel.personHoro.varga[4, 10]);
            DroidModel.sprushtangaRasiStr = pm.getSprushtanga(DroidModel.spurushtangaRashi);
            DroidModel.chandrarisRashi = pm.getChandrarist(DroidModel.personHoro.varga[1, 2]);
            // getTambulaRashi also writes the tambula number back into DroidModel.tambulaNo
            // through the out argument.
            DroidModel.tambulaRashi = pm.getTambulaRashi(DroidModel.personHoro.varga, DroidModel.tambula, out DroidModel.tambulaNo);
            // Kroora drekana works only from the graha collection. getKrooraDrekanaToHTML renders
            // a Test table of that kind.
            PrashnaMarga.KrooraDrekana kd = new PrashnaMarga.KrooraDrekana();
            DroidModel.krooraDrekana = kd.getTechReport(gc);
            // The shadaruda value comes from PanchangaDB without any chart input.
            DroidModel.shadaruda = p.shadaruda();
            VishaAmrithaCalc vishaAmrithaCalc = new VishaAmrithaCalc();
            // The visha and amrutha strings are computed from the raw inputs and timeFormat rather
            // than from the chart, and both are embedded in the type 1 paragraph.
            DroidModel.vishaGhatiStr = vishaAmrithaCalc.getVishaString(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dob, timeFormat);
            DroidModel.amruthaGhatiStr = vishaAmrithaCalc.getAmruthaString(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dob, timeFormat);
            // These three strings read many DroidModel fields set above, including the visha and
            // amrutha strings just assigned, so they must be built after all the calculations.
            DroidModel.introStrOne = getIntroductionStr(1);
            DroidModel.introStrTwo = getIntroductionStr(2);
            DroidModel.anuVighStr = getJananaString();

            // Labels come from getTitleHT, whose keys are the same in every language. For a
            // langCode other than eng, kan or mal the table is empty, the lookup returns null and
            // ToString throws NullReferenceException.
            Hashtable htTitle = getTitleHT();
            // pArray holds seven label-value rows in this order: arooda, udaya lagna, lagnamsha,
            // chatra, sprushtanga, chandra rashi and tambula rashi. That matches the seven-row
            // loop of getPrashnaIntroductionToHTML.
            DroidModel.pArray[0, 0] = htTitle["Arooda"].ToString();
            DroidModel.pArray[0, 1] = DroidModel.arooda;
            DroidModel.pArray[1, 0] = htTitle["Udaya"].ToString();
            DroidModel.pArray[1, 1] = DroidModel.udayaLagna;
            DroidModel.pArray[2, 0] = htTitle["Lagnamsha"].ToString();
            DroidModel.pArray[2, 1] = DroidModel.lagnamSha;
            DroidModel.pArray[3, 0] = htTitle["ChatraRashi"].ToString();
            // Only the chatra row is read from the prashna model; the other rows reuse strings
            // stored by the getters above.
            DroidModel.pArray[3, 1] = DroidModel.prashnaModel.chathraRashiStr;
            DroidModel.pArray[4, 0] = htTitle["SprushtangaRashi"].ToString();
            DroidModel.pArray[4, 1] = DroidModel.sprushtangaRasiStr;
            DroidModel.pArray[5, 0] = htTitle["ChandradhishtitaRashi"].ToString();
            DroidModel.pArray[5, 1] = DroidModel.chandrarisRashi;
            DroidModel.pArray[6, 0] = htTitle["TambulaRashi"].ToString();
            DroidModel.pArray[6, 1] = DroidModel.tambulaRashi;

            // dob is restored according to the time format. Everything above used the corrected
            // value, and only the display rows below see this one, the weekday with them.
            h.setTimeCorrectionBack(ref dob, timeFormat.ToUpper());

            // The weekday defaults to the English DayOfWeek name in upper case, for example
            // MONDAY. The kan and mal branches both replace it with varaNames for the same 0 to 6
            // number of the adjusted dob.
            string strVara = dob.DayOfWeek.ToString().ToUpper();
            if (ConfigValue.langCode.ToLower() == "kan")
            {
                strVara = p.varaNames(Convert.ToInt32(dob.DayOfWeek));
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strVara = p.varaNames(Convert.ToInt32(dob.DayOfWeek));
            }
            // introArray gets eleven rows, matching the fixed eleven-row loop in
            // getIntroductionToHTML, so adding a row here means raising that count too.
            DroidModel.introArray[0, 0] = htTitle["Date"].ToString();
            // Day and month are padded to two digits; PadLeft(2) has no effect on a four-digit
            // year. Day 5 of month 3 prints as 05/03/ followed by the year, a space and the
            // weekday.
            DroidModel.introArray[0, 1] = dob.Day.ToString().PadLeft(2, '0') + "/" + dob.Month.ToString().PadLeft(2, '0') + "/" + dob.Year.ToString().PadLeft(2, '0') + " " + strVara;
            DroidModel.introArray[1, 0] = htTitle["Time"].ToString();
            // Only the hour and minute of the adjusted dob are shown, each padded to two digits;
            // seconds are dropped.
            DroidModel.introArray[1, 1] = dob.Hour.ToString().PadLeft(2, '0') + " : " + dob.Minute.ToString().PadLeft(2, '0');
            DroidModel.introArray[2, 0] = htTitle["Latitude"].ToString();
            // Coordinates are printed with the default ToString of the doubles, so 12 stays 12, 5
            // becomes 05 and 12.5 stays 12.5, followed by the hemisphere letter.
            DroidModel.introArray[2, 1] = latdeg.ToString().PadLeft(2, '0') + " : " + latmt.ToString().PadLeft(2, '0') + " : " + nS;
            DroidModel.introArray[3, 0] = htTitle["Longitude"].ToString();
            DroidModel.introArray[3, 1] = longdeg.ToString().PadLeft(2, '0') + " : " + longmt.ToString().PadLeft(2, '0') + " : " + eW;
            DroidModel.introArray[4, 0] = htTitle["TimeZone"].ToString();
            // The zone row pads hour and minute the same way and ends with pN, so 5 and 30 print
            // as 05 : 30 : followed by pN.
            DroidModel.introArray[4, 1] = zHour.ToString().PadLeft(2, '0') + " : " + zMinute.ToString().PadLeft(2, '0') + " : " + pN;
            DroidModel.introArray[5, 0] = htTitle["Sunrise"].ToString();
            // The sunrise and sunset strings were built before dob was adjusted back, so the
            // adjustment does not change them.
            DroidModel.introArray[5, 1] = DroidModel.udayaTime;
            DroidModel.introArray[6, 0] = htTitle["Sunset"].ToString();
            DroidModel.introArray[6, 1] = DroidModel.asthaTime;
            DroidModel.introArray[7, 0] = htTitle["Dinamana"].ToString();
            DroidModel.introArray[7, 1] = DroidModel.dinaMana;
            DroidModel.introArray[8, 0] = htTitle["GataKaliDina"].ToString();
            DroidModel.introArray[8, 1] = DroidModel.kaliDina.ToString();

            // The time format is shown upper-cased however the caller spelled it, and the place
            // text is shown exactly as given.
            DroidModel.introArray[9, 0] = htTitle["TimeFormat"].ToString();
            DroidModel.introArray[9, 1] = timeFormat.ToUpper();
            DroidModel.introArray[10, 0] = htTitle["Place"].ToString();
            DroidModel.introArray[10, 1] = bPlace;
            
        }

        /// <summary>
        /// Builds the label table for the introduction and prashna arrays in the current language.
        /// The keys are identical in all three branches, so createHoro can index them without
        /// checking langCode. The language test is case-insensitive because langCode is lowered
        /// first, and any other language leaves the table empty.
        /// </summary>
        private Hashtable getTitleHT()
        {
            Hashtable ht = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                ht.Add("Arooda", "Arooda");
                ht.Add("Udaya", "Udaya");
                ht.Add("Lagnamsha", "Lagnamsha");
                ht.Add("ChatraRashi", "Chatra Rashi");
                ht.Add("SprushtangaRashi", "Sprushtanga Rashi");
                ht.Add("ChandradhishtitaRashi", "Chandradhishtita Rashi");
                ht.Add("TambulaRashi", "Tambula Rashi");
                ht.Add("Latitude", "Latitude");
                ht.Add("Longitude", "Longitude");
                ht.Add("TimeZone", "Time Zone");
                ht.Add("Sunrise", "Sunrise");
                ht.Add("Sunset", "Sunset");
                ht.Add("Dinamana", "Dinamana");
                ht.Add("GataKaliDina", "Gata KaliDina");
                ht.Add("Date", "Date");
                ht.Add("Time", "Time");

                ht.Add("TimeFormat", "Time Format");
                ht.Add("Place", "Place");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                ht.Add("Arooda", "ಆರೂಡ");
                ht.Add("Udaya", "ಉದಯ");
                ht.Add("Lagnamsha", "ಲಗ್ನಾಂಶ");
                ht.Add("ChatraRashi", "ಛತ್ರ ರಾಶಿ");
                ht.Add("SprushtangaRashi", "ಸ್ಪೃಷ್ಟಾಂಗ ರಾಶಿ");
                ht.Add("ChandradhishtitaRashi", "ಚಂದ್ರಾಧಿಷ್ಠಿತ ರಾಶಿ");
                ht.Add("TambulaRashi", "ತಾಂಬೂಲ ರಾಶಿ");
                ht.Add("Latitude", "ಅಕ್ಷಾಂಶ");
                ht.Add("Longitude", "ರೇಖಾಂಶ");
                ht.Add("TimeZone", "ಸಮಯ ಮಂಡಲ");
                ht.Add("Sunrise", "ಸೂರ್ಯೋದಯ");
                ht.Add("Sunset", "ಸೂರ್ಯಾಸ್ತ");
                ht.Add("Dinamana", "ದಿನಮಾನ");
                ht.Add("GataKaliDina", "ಗತಕಲಿದಿನ");
                ht.Add("Date", "ದಿನಾಂಕ");
                ht.Add("Time", "ಸಮಯ");
                ht.Add("TimeFormat", "ಸಮಯ ಪದ್ಧತಿ");
                ht.Add("Place", "ಸ್ಥಳ");

            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                ht.Add("Arooda", "ആരൂഢ");
                ht.Add("Udaya", "ഉദയ");
                ht.Add("Lagnamsha", "ലഗ്നാംശം");
                ht.Add("ChatraRashi", "ഛത്ര രാശി");
                ht.Add("SprushtangaRashi", "സ്പൃഷ്ടാംഗ രാശി");
                ht.Add("ChandradhishtitaRashi", "ചന്ദ്രാധിഷ്ഠിത രാശി");
                ht.Add("TambulaRashi", "താംബൂല രാശി");
                ht.Add("Latitude", "അക്ഷാംശം");
                ht.Add("Longitude", "രേഖാംശം");
                ht.Add("TimeZone", "സമയ മംഡലം");
                ht.Add("Sunrise", "സൂര്\u200Dയോദയം");
                ht.Add("Sunset", "സൂര്\u200Dയാസ്തമയം");
                ht.Add("Dinamana", "ദിനമാനം");
                ht.Add("GataKaliDina", "ഗതകലിദിനം");
                ht.Add("Date", "തീയ്യതി");
                ht.Add("Time", "സമയം");
                ht.Add("TimeFormat", "സമയ പദ്ധതി");
                ht.Add("Place", "സ്ഥലം");
            }
            return ht;
        }

        
        /// <summary>
        /// Composes the birth-balance paragraph from DroidModel values that createHoro stored, with
        /// &lt;B&gt; tags around each number so the HTML page shows them bold. An unknown language
        /// yields an empty string.
        /// </summary>
        private string getJananaString()
        {
            string strTmp = string.Empty;
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                // The English text puts the dasha balance first and the three nakshatra spans
                // after it. The Kannada and Malayalam texts list the spans first and end with the
                // dasha balance.
                strTmp = "Balance Dasha at the time of birth <B>" + DroidModel.shishtaDasha + "</B> dasha <B>" + DroidModel.dashaVarsha + "</B> years, <B>" + DroidModel.dashaTing + "</B> months, <B>" + DroidModel.dashaDina + "</B> days, <B>" + DroidModel.dashaGhati + "</B> ghati.";
                strTmp = strTmp + " Span of Nakshathra Ghati <B>" + DroidModel.nakAdyantaGhati + "</B>, Vighati<B> " + DroidModel.nakAdyantaVighati + "</B>, Anuvighati-<B>" + DroidModel.nakAdyantaAnuVighati;
                strTmp = strTmp + "Span completed Ghati-<B>" + DroidModel.nakGataGhati + "</B>, Vighati-<B>" + DroidModel.nakGataVighati + "</B>, Anuvighati-<B>" + DroidModel.nakGataAnuVighati;
                strTmp = strTmp + "Balance Span Ghati-<B>" + DroidModel.nakAsiaGhati + "</B>, Vighati-<B>" + DroidModel.nakAsiaVighati + "</B>, Anuvighati-<B>" + DroidModel.nakAsiaAnuVighati;
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                // The Kannada paragraph runs from the nakshatra adyanta, gata and remaining
                // figures to the balance years, months, days and ghati, and ends with the dasha
                // name.
                strTmp = "ಜನನಕಾಲದಲ್ಲಿ ನಕ್ಷತ್ರ ಆದ್ಯಂತ ಘಟಿ <B>" + DroidModel.nakAdyantaGhati + "</B> ವಿಘಟಿ <B>" + DroidModel.nakAdyantaVighati + "</B> ಅನುವಿಘಟಿ <B>" + DroidModel.nakAdyantaAnuVighati + "</B> ಸಂದ ಘಟಿ <B>" + DroidModel.nakGataGhati + "</B> ವಿಘಟಿ <B>" + DroidModel.nakGataVighati + "</B> ಅನುವಿಘಟಿ <B>" + DroidModel.nakGataAnuVighati + "</B> ಶೇಷ ಘಟಿ <B>" + DroidModel.nakAsiaGhati + "</B> ವಿಘಟಿ <B>" + DroidModel.nakAsiaVighati + "</B> ಅನುವಿಘಟಿ <B>" + DroidModel.nakAsiaAnuVighati + "</B> ಕ್ಕೆ ಗರ್ಭಶಿಷ್ಟ ದಶಾ ವರ್ಷ <B>" + DroidModel.dashaVarsha + "</B> ತಿಂಗಳು <B>" + DroidModel.dashaTing + "</B> ದಿನ <B>" + DroidModel.dashaDina + "</B> ಘಟಿ <B>" + DroidModel.dashaGhati + "</B> ರ ವರೇಗೆ <B>" + DroidModel.shishtaDasha + "</B> ದಶಾ.";
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTmp = "നക്ഷത്ര ആദ്യന്ത നാഴിക <B>" + DroidModel.nakAdyantaGhati + "</B> വിനാഴിക <B>" + DroidModel.nakAdyantaVighati + "</B> അനുവിനാഴിക <B>" + DroidModel.nakAdyantaAnuVighati + "</B> ഗതനാഴിക <B>" + DroidModel.nakGataGhati + "</B> വിനാഴിക <B>" + DroidModel.nakGataVighati + "</B> അനുവിനാഴിക <B>" + DroidModel.nakGataAnuVighati + "</B> ശിഷ്ടനാഴിക <B>" + DroidModel.nakAsiaGhati + "</B> വിനാഴിക <B>" + DroidModel.nakAsiaVighati + "</B> അനുവിനാഴിക <B>" + DroidModel.nakAsiaAnuVighati + "</B> ഗര്\u200Dഭശിഷ്ട ദശാ വര്\u200Dഷം <B>" + DroidModel.dashaVarsha + "</B> മാസം <B>" + DroidModel.dashaTing + "</B> ദിവസം <B>" + DroidModel.dashaDina + "</B> നാഴിക <B>" + DroidModel.dashaGhati + "</B> വരെ <B>" + DroidModel.shishtaDasha + "</B> ദശാ";
            }
            return strTmp;
        }

        /// <summary>
        /// Type 1 builds the nitya panchanga paragraph: the year names, masa, tithi, nakshatra,
        /// yoga and karana with their ghati and clock times, followed by the visha and amrutha
        /// strings. Type 2 builds the birth-moment paragraph from the panchanga names, pada and
        /// drekana. Any other type or language returns an empty string.
        /// </summary>
        private string getIntroductionStr(int type)
        {
            string strTmp = string.Empty;
            if (ConfigValue.langCode.ToLower() == "kan")
            {
                if (type == 1)
                {
                    // Every type 1 branch reads the Nakshathra column of the first graha sputa
                    // row, so grahaSputa must hold a table with at least one row before this runs.
                    strTmp = "ಸ್ವಸ್ತಿ | ಶ್ರೀ ಗತಶಾಲಿವಾಹನ ಶಕವರ್ಷ <B>"+DroidModel.shakaVarsha+ "</B> ಕೋಲಂಬವರ್ಷ <B>"+ DroidModel.kollam +" "+ DroidModel.samvathsara +"</B> ನಾಮ ಸಂವತ್ಸರದ <B>"+ DroidModel.ayanaName+ DroidModel.ruthu+ "</B> ಋತು <B>" + DroidModel.chandraMasa +"</B> ಯುಕ್ತ <B>"+ DroidModel.souraMasa +"</B> ಮಾಸ <B>"+ DroidModel.souraDina +"</B> ನೇ ದಿನ <B>"+ DroidModel.nityaPaksha +", " + DroidModel.nityaTithi + "</B> ತಿಥಿ ಘಟಿ <B>" + DroidModel.nityaTithiGhati + "</B> ವಿಘಟಿ <B>" + DroidModel.nityaTithiVighati + " ("+DroidModel.tithiTime+") </B>, ಮಹಾನಕ್ಷತ್ರ  <B>"+ DroidModel.grahaSputa.Tables[0].Rows[0]["Nakshathra"].ToString()
                        +"</B>, ನಿತ್ಯನಕ್ಷತ್ರ <B>"+ DroidModel.nityaNakshatra +"</B> ಘಟಿ <B>"+ DroidModel.nityaNakshatraGhati +"</B> ವಿಘಟಿ <B>"+DroidModel.nityaNakshatraVighati+ " ("+DroidModel.nakTime+") </B>, ನಿತ್ಯಯೋಗ <B>"+ DroidModel.nityaYoga +"</B> ಘಟಿ <B>"+ DroidModel.nityaYogaGhati +"</B> ವಿಘಟಿ <B>"+ DroidModel.nityaYogaVighati +"("+ DroidModel.yogaTime +") </B>, <B>"+ DroidModel.nityaKarana +"</B> ಘಟಿ <B>"+DroidModel.nityaKaranaGhati+"</B> ವಿಘಟಿ <B>"+DroidModel.nityaKaranaVighati+ "("+DroidModel.karanaTime +") </B>, "+ DroidModel.vishaGhatiStr +", "+ DroidModel.amruthaGhatiStr +"  <B>ಇತಿ ನಿತ್ಯಪಂಚಾಂಗಮ್. (* ಆವರಣದ ಒಳಗೆ ಗಂಟೆ ನಿಮಿಷದಲ್ಲಿ ಬರೆದಿರುತ್ತದೆ.)";
                }
                else if (type == 2)
                {
                    // The type 2 text uses the names copied from Panchanga plus the formatted
                    // sunrise-to-birth ghati and the drekana.
                    strTmp = "ಈ ದಿನ ಉದಯಾದಿ ಜನನಕ್ಕೆ ಸಂದ ಘಟಿ <B>"+ DroidModel.strGhatiVighati +"</B> ವಿಘಟಿಗೆ <B>"+ DroidModel.pakshaName +"</B>,<B> "+ DroidModel.tithiName +"</B> ತಿಥಿ, <B>"+ DroidModel.nakshathra +"</B> ನಕ್ಷತ್ರ <B>"+ DroidModel.padaNo +"</B> ನೇ ಪಾದ, <B>"+ DroidModel.rashiName +"</B> ರಾಶಿ, <B>"+ DroidModel.karanaName +"</B>, <B>"+ DroidModel.yogaName +"</B> ನಾಮ  ಚಂದ್ರಾರ್ಕಯೋಗ, <B>"+ DroidModel.drekana +"</B>ದಲ್ಲಿ ಶುಭಜನನ.";
                }
            }
            else if (ConfigValue.langCode.ToLower() == "eng")
            {
                if (type == 1)
                {
                    // The English type 1 text follows the same order as the other languages:
                    // shaka, kollam and samvathsara, ayana and ruthu, masa, then the four nitya
                    // elements with their times.
                    strTmp = " in the Shalivahana shaka <B>" + DroidModel.shakaVarsha + "</B> Kollam year <B>" + DroidModel.kollam + ", " + DroidModel.samvathsara + "</B> Samvathsara, <B>" + DroidModel.ayanaName + ", " + DroidModel.ruthu + "</B> ruthu <B>" + DroidModel.chandraMasa + "</B>, <B>" + DroidModel.souraMasa + "</B>, Masa - <B>" + DroidModel.souraDina + "</B> , <B>" + DroidModel.nityaPaksha + ", Tithi" + DroidModel.nityaTithi + "</B>, Ghati - <B>" + DroidModel.nityaTithiGhati + "</B> Vighati - <B>" + DroidModel.nityaTithiVighati + "(" + DroidModel.tithiTime + ") </B>; Mahanakshtra - <b>"+DroidModel.grahaSputa.Tables[0].Rows[0]["Nakshathra"].ToString()+"</B> Nitya nakshtra <B> - " + DroidModel.nityaNakshatra + "</b> Ghati - <b>" + DroidModel.nityaNakshatraGhati + "</B> Vighati <b> - " + DroidModel.nityaNakshatraVighati + " (" + DroidModel.nakTime + ") </B>; Nitya yoga <b> - " + DroidModel.nityaYoga + " </b> Ghati <b> - " + DroidModel.nityaYogaGhati + "</b> Vighati <B> - " + DroidModel.nityaYogaVighati + " (" + DroidModel.yogaTime + "); " + DroidModel.nityaKarana + " </B> Ghati<b> - " + DroidModel.nityaKaranaGhati + "</b> Vighati <B>-" + DroidModel.nityaKaranaVighati + "(" + DroidModel.karanaTime + "); " + DroidModel.vishaGhatiStr + ", " + DroidModel.amruthaGhatiStr + "(Note : Hour minute format is used inside the parenthesis.)</B>";
                }
                else if (type == 2)
                {
                    // The English type 2 text lists the ghati, paksha, tithi, nakshatra with pada,
                    // yoga, karana and drekana.
                    strTmp = "Completed Ghati at the time of birth <B>" + DroidModel.strGhatiVighati + "</B>, <B>" + DroidModel.pakshaName + "</B>, <B>" + DroidModel.tithiName + "</B> tithi, <B>" + DroidModel.nakshathra + "</B> (Birth star) <B>" + DroidModel.padaNo + "</B> pada,<B> " + DroidModel.yogaName + "</B> Nithyayoga, <B>" + DroidModel.karanaName + " " + DroidModel.drekana + "</B>";
                }
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                if (type == 1)
                {
                    strTmp = "സ്വസ്തി | ശ്രീ ഗതശാലിവാഹന ശകവര്\u200Dഷം <B>" + DroidModel.shakaVarsha + "</B> കൊല്ലം വര്\u200Dഷം <B>" + DroidModel.kollam + " " + DroidModel.samvathsara + "</B> നാമ സംവത്സരം <B>" + DroidModel.ayanaName + DroidModel.ruthu + "</B> ഋതു <B>" + DroidModel.chandraMasa + "</B> യുക്ത <B>" + DroidModel.souraMasa + " </B>മാസം <B>" + DroidModel.souraDina + " " + DroidModel.nityaPaksha + "</B>, <B>" + DroidModel.nityaTithi + "</B> തിഥി നാഴിക <B>" + DroidModel.nityaTithiGhati + "</B> വിനാഴിക <B>" + DroidModel.nityaTithiVighati + "(" + DroidModel.tithiTime + ") </B>,മഹാനക്ഷത്രം <B>" + DroidModel.grahaSputa.Tables[0].Rows[0]["Nakshathra"].ToString() + "</B>,നിത്യനക്ഷത്രം <B>" + DroidModel.nityaNakshatra + "</B> നാഴിക <B>" + DroidModel.nityaNakshatraGhati + "</B> വിനാഴിക <B>" + DroidModel.nityaNakshatraVighati + " (" + DroidModel.nakTime + ") </B>,നിത്യയോഗം <B>" + DroidModel.nityaYoga + "</B> നാഴിക <B>" + DroidModel.nityaYogaGhati + "</B> വിനാഴിക <B>" + DroidModel.nityaYogaVighati + "(" + DroidModel.yogaTime + ") </B>, <B>" + DroidModel.nityaKarana + "</B> നാഴിക <B>" + DroidModel.nityaKaranaGhati + "</B> വിനാഴിക <B>" + DroidModel.nityaKaranaVighati + " (" + DroidModel.karanaTime + ") </B>, " + DroidModel.vishaGhatiStr + ", " + DroidModel.amruthaGhatiStr + "ഇതി നിത്യപഞ്ചാംഗം.  (Note : Hour minute format is used inside the parenthesis.)</B>";
                }
                else if (type == 2)
                {
                    // The Malayalam type 2 text runs the paksha and tithi names together and adds
                    // the rashi, karana, yoga and drekana.
                    strTmp = "ഈ ദിവസം ഉദയാദി നാഴിക <B>" + DroidModel.strGhatiVighati + "</B> വിനാഴിക <B>" + DroidModel.pakshaName + DroidModel.tithiName + "</B> തിഥി, <B>" + DroidModel.nakshathra + "</B> നക്ഷത്രം <B>" + DroidModel.padaNo + "</B> പാദം, <B>" + DroidModel.rashiName + "</B> രാശി, <B>" + DroidModel.karanaName + "</B>, <B>" + DroidModel.yogaName + "</B> നാമ നിത്യയോഗം, <B>" + DroidModel.drekana + "</B> ത്തില്\u200D ശുഭജനനം.";
                }
            }
            return strTmp;
        }

        /// <summary>
        /// Renders the two introduction paragraphs above the eleven-row label-value array as one
        /// page. Text is appended without HTML encoding. That is what lets the &lt;B&gt; tags
        /// inside the paragraphs show as bold, and it also means any markup characters in the
        /// values go straight into the page.
        /// </summary>
        internal static string getIntroductionToHTML(String strTitle1, String strTitle2, string[,] arryData)
        {
            StringBuilder strHTML = new StringBuilder();

            // Like every renderer in this class, it emits a full document head that links
            // StyleSh.css, so the page's look depends on that stylesheet being beside it.
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2 width=400>");
            // The first row is a fixed Devanagari heading, the same in every language, spanning
            // both columns.
            strHTML.Append("<TR bgcolor=\"#FFBE28\" height=\"50\"> <TD colspan=2 ALIGN='CENTER' style= font-size:20pt ><B>||श्री उमामहॆश्वरौ प्रसीदताम्||</B></TD></TR>");
            // The two paragraphs each take a full-width row, above the label-value rows.
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"30\"> <TD colspan=2>" + strTitle1 + "</TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"30\"> <TD colspan=2>" + strTitle2 + "</TD></TR>");
            // Shading alternates, starting with FFF2D9 for the first data row and then FFDEA2.
            // Every renderer in this class uses that same pattern.
            bool isAlternate = false;
            string bgColor;
            int j;
            // The loop count is fixed at eleven rows and j is reset to 0 each time, so cells [i,0]
            // and [i,1] are read. arryData must have at least eleven rows and two columns, or
            // IndexOutOfRangeException is thrown.
            for (int i = 0; i < 11; i++)
            {
                j = 0;

                if (isAlternate) { bgColor = "FFDEA2"; isAlternate = false; }
                else { bgColor = "FFF2D9"; isAlternate = true; }
                strHTML.Append("<TR bgcolor=\"#" + bgColor + "\">");
                strHTML.Append("<TD>" + arryData[i, j] + "</TD>");
                strHTML.Append("<TD>" + arryData[i, j + 1] + "</TD>");

            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Prints the Prashna table as seven fixed sections, in the order of strGroup, each under a
        /// localized heading. The title uses 13pt in English and 18pt in Kannada and Malayalam.
        /// </summary>
        internal static string getPrashnaGanitaToHTML(DataSet prashnaDS)
        {

            // Columns whose lower-cased names are horoid, group or groupp are hidden. The values
            // stored in htCol are never read; only the keys matter.
            Hashtable htCol = new Hashtable();
            htCol.Add("horoid", "1");
            htCol.Add("group", "2");
            htCol.Add("groupp", "3");
            string strTitleFont = "13pt";
            Hashtable htPrashnaGroup = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htPrashnaGroup.Add("PRASHNAGANITA", "PRASHNA GANITA");
                htPrashnaGroup.Add("Ashtamangala", "Ashtamangala");
                htPrashnaGroup.Add("Doomadi Pancha Sputa", "Doomadi Pancha Sputa");
                htPrashnaGroup.Add("PanchaSuthra", "PanchaSuthra");
                htPrashnaGroup.Add("Prasne Samaya", "Prasne Samaya");
                htPrashnaGroup.Add("Shubhakala", "Shubhakala");
                htPrashnaGroup.Add("Special Prashna Part", "Special Prashna Part");
                htPrashnaGroup.Add("Trisputadi Ganitha", "Trisputadi Ganitha");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htPrashnaGroup.Add("PRASHNAGANITA", "ಪ್ರಶ್ನೆ ಗಣಿತ");
                htPrashnaGroup.Add("Ashtamangala", "ಅಷ್ಟಮಂಗಲ");
                htPrashnaGroup.Add("Doomadi Pancha Sputa", "ಧೂಮಾದಿ ಪಂಚ ಸ್ಫುಟ");
                htPrashnaGroup.Add("PanchaSuthra", "ಪಂಚ ಸೂತ್ರ");
                htPrashnaGroup.Add("Prasne Samaya", "ಪ್ರಶ್ನೆ ಸಮಯ");
                htPrashnaGroup.Add("Shubhakala", "ಶುಭ ಕಾಲ");
                htPrashnaGroup.Add("Special Prashna Part", "ವಿಶೇಷ ಪ್ರಶ್ನೆ ಸ್ಫುಟಗಳು");
                htPrashnaGroup.Add("Trisputadi Ganitha", "ತ್ರಿಸ್ಫುಟಾದಿ ಗಣಿತ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTitleFont = "18pt";
                htPrashnaGroup.Add("PRASHNAGANITA", "പ്രശ്ന ഗണിതം");
                htPrashnaGroup.Add("Ashtamangala", "അഷ്ടമംഗലം");
                htPrashnaGroup.Add("Doomadi Pancha Sputa", "ധൂമാദി പഞ്ചസ്ഫുടങ്ങള്\u200D");
                htPrashnaGroup.Add("PanchaSuthra", "പഞ്ച സൂത്രങ്ങള്\u200D");
                htPrashnaGroup.Add("Prasne Samaya", "പ്രശ്ന സമയം");
                htPrashnaGroup.Add("Shubhakala", "ശുഭകാലം");
                htPrashnaGroup.Add("Special Prashna Part", "വിശേഷ സ്ഫുടങ്ങള്\u200D");
                htPrashnaGroup.Add("Trisputadi Ganitha", "ത്രിസ്ഫുടാദി ഗണിതങ്ങള്\u200D");
            }
            // These strings are both the keys of htPrashnaGroup and the values matched in the
            // Group column, so a group name must be spelled identically in the DataSet. Rows whose
            // Group is not listed here never appear.
            string[] strGroup = { "Ashtamangala", "Doomadi Pancha Sputa", "PanchaSuthra", "Prasne Samaya", "Shubhakala", "Special Prashna Part", "Trisputadi Ganitha" };
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strTitleFont + "> <TD colspan=2 ALIGN='CENTER'><B>" + htPrashnaGroup["PRASHNAGANITA"].ToString() + "</B></TD></TR>");

            string strBgcolor = string.Empty;
            bool isAltRow = false;


            foreach (string strGp in strGroup)
            {
                strHTML.Append("<TR bgcolor=\"#FFBE28\" height=\"30\"> <TD colspan=2 ALIGN='CENTER'><B>" + htPrashnaGroup[strGp].ToString() + "</B></TD></TR>");
                // Select is given the group name inside quotes without escaping; none of the
                // listed names contains a quote.
                foreach (DataRow dRow in prashnaDS.Tables["Prashna"].Select("Group='" + strGp + "'"))
                {

                    // isAltRow is not reset per section, so the shading continues across section
                    // headings.
                    if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                    else { strBgcolor = "FFF2D9"; isAltRow = true; }

                    strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                    foreach (DataColumn dCol in prashnaDS.Tables["Prashna"].Columns)
                    {
                        // The remaining columns are printed in table order, upper-cased. Blank
                        // cells become &nbsp; so the cell keeps its border.
                        if (!htCol.Contains(dCol.ColumnName.ToLower()))
                        {
                            strHTML.Append("<TD>");
                            // Trim means a cell holding only spaces is also treated as blank.
                            if (dRow[dCol].ToString().Trim().Length > 0)
                            {
                                strHTML.Append(dRow[dCol].ToString().ToUpper());
                            }
                            else
                            {
                                strHTML.Append("&nbsp;");
                            }
                            strHTML.Append("</TD>");
                        }
                    }
                    strHTML.Append("</TR>");
                }
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders the GrahaSputa table, then a second, borderless table with the combust graha
        /// text strGraha and the anuVighStr paragraph below it. Headings use 13pt in English and
        /// 18pt otherwise.
        /// </summary>
        internal static string getGrahaSputaToHTML(DataSet grihaDS, string strGraha, string anuVighStr) 
        {
            // nakshort and horoid are hidden, in both the heading row and the data rows.
            Hashtable htCol = new Hashtable();
            htCol.Add("nakshort", "0");
            htCol.Add("horoid", "1");
            Hashtable htGrihaSputa = new Hashtable();
            string strFont = "13pt";
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htGrihaSputa.Add("GRAHASPUTA", "GRAHA SPUTA");
                htGrihaSputa.Add("GRAHA", "GRAHA");
                htGrihaSputa.Add("SPUTA", "SPUTA");
                htGrihaSputa.Add("GATHI", "GATHI");
                htGrihaSputa.Add("RASHI", "RASHI");
                htGrihaSputa.Add("NAKSHATHRA", "NAKSHATHRA");
                htGrihaSputa.Add("PADA", "PADA");
                htGrihaSputa.Add("COMBUSTIONED", "COMBUSTIONED GRAHAS(Moudya) :- ");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strFont = "18pt";
                htGrihaSputa.Add("GRAHASPUTA", "ಗ್ರಹ ಸ್ಫುಟ");
                htGrihaSputa.Add("GRAHA", "ಗ್ರಹ");
                htGrihaSputa.Add("SPUTA", "ಸ್ಫುಟ");
                htGrihaSputa.Add("GATHI", "ಗತಿ");
                htGrihaSputa.Add("RASHI", "ರಾಶಿ");
                htGrihaSputa.Add("NAKSHATHRA", "ನಕ್ಷತ್ರ");
                htGrihaSputa.Add("PADA", "ಪಾದ");
                htGrihaSputa.Add("COMBUSTIONED", "ಮೌಡ್ಯವಿರುವ ಗ್ರಹರು:- ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strFont = "18pt";
                htGrihaSputa.Add("GRAHASPUTA", "ഗ്രഹ സ്ഫുടം");
                htGrihaSputa.Add("GRAHA", "ഗ്രഹ");
                htGrihaSputa.Add("SPUTA", "സ്ഫുടം");
                htGrihaSputa.Add("GATHI", "ഗതി");
                htGrihaSputa.Add("RASHI", "രാശി");
                htGrihaSputa.Add("NAKSHATHRA", "നക്ഷത്രം");
                htGrihaSputa.Add("PADA", "പാദം");
                htGrihaSputa.Add("COMBUSTIONED", "മൗഢ്യമുള്ള ഗ്രഹങ്ങള്\u200D :- ");
            }
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            // The title spans six cells, one for each label the table provides: graha, sputa,
            // gathi, rashi, nakshathra and pada.
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strFont + "> <TD colspan=6 ALIGN='CENTER'><B>" + htGrihaSputa["GRAHASPUTA"].ToString() + "</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            //For column names
            foreach (DataColumn dCol in grihaDS.Tables["GrahaSputa"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    // Every visible column name, upper-cased, must be a key of htGrihaSputa. An
                    // unknown column gives null, and ToString then throws.
                    strHTML.Append(htGrihaSputa[dCol.ColumnName.ToUpper()].ToString());
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");
            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in grihaDS.Tables["GrahaSputa"].Rows)
            {

                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in grihaDS.Tables["GrahaSputa"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            strHTML.Append(dRow[dCol].ToString().ToUpper());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");

            // The empty paragraph separates the sputa table from the notes table.
            strHTML.Append("<p> </P>");
            strHTML.Append("<TABLE>");
            // strGraha and anuVighStr are inserted as given, so markup inside anuVighStr, such as
            // <B>, takes effect.
            strHTML.Append("<TR height=\"20\"> <TD colspan=\"6\"   VALIGN=BOTTOM><B>" + htGrihaSputa["COMBUSTIONED"].ToString() + " " + strGraha + "</B></TD></TR>");
            strHTML.Append("<TR height=\"20\"> <TD colspan=\"6\"   VALIGN=BOTTOM>" + anuVighStr + "</TD></TR>");
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders SapthaVarga as a graha column plus seven varga columns, hence the title spanning
        /// eight cells. Only horoid is hidden.
        /// </summary>
        internal static string getSapthaVargaToHTML(DataSet saphaDS)
        {
            Hashtable htCol = new Hashtable();
            htCol.Add("horoid", "1");
            Hashtable htSapthaVarga = new Hashtable();
            string strFont = "13pt";
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htSapthaVarga.Add("SAPTHAVARGA", "SAPTHA VARGA");
                htSapthaVarga.Add("GRAHA", "GRAHA");
                htSapthaVarga.Add("RASHI", "RASHI");
                htSapthaVarga.Add("DREKANA", "DREKANA");
                htSapthaVarga.Add("SAPTHAMSHA", "SAPTHAMSHA");
                htSapthaVarga.Add("NAVAMSHA", "NAVAMSHA");
                htSapthaVarga.Add("TRIMSHAMSHA", "TRIMSHAMSHA");
                htSapthaVarga.Add("DWADASHAMSHA", "DWADASHAMSHA");
                htSapthaVarga.Add("HORA", "HORA");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strFont = "18pt";
                htSapthaVarga.Add("SAPTHAVARGA", "ಸಪ್ತ ವರ್ಗ");
                htSapthaVarga.Add("GRAHA", "ಗ್ರಹ");
                htSapthaVarga.Add("RASHI", "ರಾಶಿ");
                htSapthaVarga.Add("DREKANA", "ದ್ರೇಕಾಣ");
                htSapthaVarga.Add("SAPTHAMSHA", "ಸಪ್ತಾಂಶ");
                htSapthaVarga.Add("NAVAMSHA", "ನವಾಂಶ");
                htSapthaVarga.Add("TRIMSHAMSHA", "ತ್ರಿಂಶಾಂಶ");
                htSapthaVarga.Add("DWADASHAMSHA", "ದ್ವಾದಶಾಂಶ");
                htSapthaVarga.Add("HORA", "ಹೋರಾ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strFont = "18pt";
                htSapthaVarga.Add("SAPTHAVARGA", "സപ്ത വര്\u200Dഗം");
                htSapthaVarga.Add("GRAHA", "ഗ്രഹ");
                htSapthaVarga.Add("RASHI", "രാശി");
                htSapthaVarga.Add("DREKANA", "ദ്രേക്കാണം");
                htSapthaVarga.Add("SAPTHAMSHA", "സപ്താംശം");
                htSapthaVarga.Add("NAVAMSHA", "നവാംശം");
                htSapthaVarga.Add("TRIMSHAMSHA", "ത്രിംശാംശം");
                htSapthaVarga.Add("DWADASHAMSHA", "ദ്വാദശാംശം");
                htSapthaVarga.Add("HORA", "ഹോരാ");
            }
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strFont + "> <TD colspan=8 ALIGN='CENTER'><B>" + htSapthaVarga["SAPTHAVARGA"].ToString() + "</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            //For column names
            foreach (DataColumn dCol in saphaDS.Tables["SapthaVarga"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    // Each visible column name must be one of the label keys, or ToString on the
                    // null lookup throws.
                    strHTML.Append(htSapthaVarga[dCol.ColumnName.ToUpper()].ToString());
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");
            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in saphaDS.Tables["SapthaVarga"].Rows)
            {

                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in saphaDS.Tables["SapthaVarga"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            strHTML.Append(dRow[dCol].ToString().ToUpper());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders the Ashtaka table with a RASHI column and columns named 1 to 12, so the title
        /// spans 13 cells. The numeric names map to themselves in every language, and ToUpper
        /// leaves digits unchanged.
        /// </summary>
        internal static string getAshtakaVargaToHTML(DataSet astaDS)
        {
            Hashtable htCol = new Hashtable();
            htCol.Add("horoid", "1");
            Hashtable htAshtakaVarga = new Hashtable();
            string strFont = "13pt";
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htAshtakaVarga.Add("ASHTAKAVARGA", "ASHTAKA VARGA KOSHTAKA");
                htAshtakaVarga.Add("RASHI", "RASHI");
                htAshtakaVarga.Add("1", "1");
                htAshtakaVarga.Add("2", "2");
                htAshtakaVarga.Add("3", "3");
                htAshtakaVarga.Add("4", "4");
                htAshtakaVarga.Add("5", "5");
                htAshtakaVarga.Add("6", "6");
                htAshtakaVarga.Add("7", "7");
                htAshtakaVarga.Add("8", "8");
                htAshtakaVarga.Add("9", "9");
                htAshtakaVarga.Add("10", "10");
                htAshtakaVarga.Add("11", "11");
                htAshtakaVarga.Add("12", "12");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strFont = "18pt";
                htAshtakaVarga.Add("ASHTAKAVARGA", "ಅಷ್ಟಕ ವರ್ಗ ಕೋಷ್ಟಕ");
                htAshtakaVarga.Add("RASHI", "ರಾಶಿ");
                htAshtakaVarga.Add("1", "1");
                htAshtakaVarga.Add("2", "2");
                htAshtakaVarga.Add("3", "3");
                htAshtakaVarga.Add("4", "4");
                htAshtakaVarga.Add("5", "5");
                htAshtakaVarga.Add("6", "6");
                htAshtakaVarga.Add("7", "7");
                htAshtakaVarga.Add("8", "8");
                htAshtakaVarga.Add("9", "9");
                htAshtakaVarga.Add("10", "10");
                htAshtakaVarga.Add("11", "11");
                htAshtakaVarga.Add("12", "12");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strFont = "18pt";
                htAshtakaVarga.Add("ASHTAKAVARGA", "അഷ്ടകവര്\u200Dഗ കോഷ്ടകം");
                htAshtakaVarga.Add("RASHI", "രാശി");
                htAshtakaVarga.Add("1", "1");
                htAshtakaVarga.Add("2", "2");
                htAshtakaVarga.Add("3", "3");
                htAshtakaVarga.Add("4", "4");
                htAshtakaVarga.Add("5", "5");
                htAshtakaVarga.Add("6", "6");
                htAshtakaVarga.Add("7", "7");
                htAshtakaVarga.Add("8", "8");
                htAshtakaVarga.Add("9", "9");
                htAshtakaVarga.Add("10", "10");
                htAshtakaVarga.Add("11", "11");
                htAshtakaVarga.Add("12", "12");
            }
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strFont + "> <TD colspan=13 ALIGN='CENTER'><B>" + htAshtakaVarga["ASHTAKAVARGA"].ToString() + "</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            //For column names
            foreach (DataColumn dCol in astaDS.Tables["Ashtaka"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    // As in the other renderers, a visible column outside RASHI and 1 to 12 makes
                    // the lookup null and ToString throw.
                    strHTML.Append(htAshtakaVarga[dCol.ColumnName.ToUpper()].ToString());
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");
            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in astaDS.Tables["Ashtaka"].Rows)
            {

                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in astaDS.Tables["Ashtaka"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            strHTML.Append(dRow[dCol].ToString().ToUpper());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders BhavaSputaAdi, with an extra row naming the ayanamsha passed in as strAyanamsha
        /// above the column headings. The four labels are bhava, start, middle and end, so the
        /// title spans four cells.
        /// </summary>
        internal static string getBhavaSputaToHTML(DataSet bhavaDS, string strAyanamsha)
        {
            Hashtable htCol = new Hashtable();
            htCol.Add("horoid", "1");
            Hashtable htBhavaSputa = new Hashtable();
            string strFont = "13pt";
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htBhavaSputa.Add("BHAVASPUTA", "BHAVA SPUTA");
                htBhavaSputa.Add("BHAVA", "BHAVA");
                htBhavaSputa.Add("ADI", "START POINT");
                htBhavaSputa.Add("MADHYA", "MID POINT");
                htBhavaSputa.Add("ANTYA", "END POINT");
                htBhavaSputa.Add("AYANAMSHA", "AYANAMSHA");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strFont = "18pt";
                htBhavaSputa.Add("BHAVASPUTA", "ಭಾವ ಸ್ಫುಟ");
                htBhavaSputa.Add("BHAVA", "ಭಾವ");
                htBhavaSputa.Add("ADI", "ಭಾವ ಆದಿ");
                htBhavaSputa.Add("MADHYA", "ಭಾವ ಮಧ್ಯ");
                htBhavaSputa.Add("ANTYA", "ಭಾವ ಅಂತ್ಯ");
                htBhavaSputa.Add("AYANAMSHA", "ಅಯನಾಂಶ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strFont = "18pt";
                htBhavaSputa.Add("BHAVASPUTA", "ഭാവ സ്ഫുടം");
                htBhavaSputa.Add("BHAVA", "ഭാവ");
                htBhavaSputa.Add("ADI", "ഭാവ ആദി");
                htBhavaSputa.Add("MADHYA", "ഭാവ മധ്യം");
                htBhavaSputa.Add("ANTYA", "ഭാവ അന്ത്യം");
                htBhavaSputa.Add("AYANAMSHA", "അയനാംശം");
            }
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strFont + "> <TD colspan=4 ALIGN='CENTER'><B>" + htBhavaSputa["BHAVASPUTA"].ToString() + "</B></TD></TR>");
            // The ayanamsha row uses a red font at size 2 and spans the full width.
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=30> <TD colspan=4 VALIGN=BOTTOM><B><FONT COLOR=\"FF0033 \" SIZE=2>" + htBhavaSputa["AYANAMSHA"].ToString() + " : " + strAyanamsha + " </B></FONT></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            //For column names
            foreach (DataColumn dCol in bhavaDS.Tables["BhavaSputaAdi"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    // Here the label is appended as an object without ToString.
                    // StringBuilder.Append with a null object appends nothing, so a column without
                    // a label gets an empty heading instead of an exception.
                    strHTML.Append(htBhavaSputa[dCol.ColumnName.ToUpper()]);
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");
            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in bhavaDS.Tables["BhavaSputaAdi"].Rows)
            {

                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in bhavaDS.Tables["BhavaSputaAdi"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            strHTML.Append(dRow[dCol].ToString().ToUpper());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders the Kala table between a heading and a footer taken from the first row of the
        /// Shloka table, columns 0 and 1. Shloka must therefore have a row with at least two
        /// columns.
        /// </summary>
        internal static String getKalaChakraToHTML(DataSet kalaDS)
        {
            Hashtable htKala = new Hashtable();
            string strFont = "13pt";
            string strFont1 = "11pt";
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htKala.Add("KALACHAKRA", "KALACHAKRA DASHA");
                htKala.Add("DASHANAME", "DASHA");
                htKala.Add("STDATE", "START DATE");
                htKala.Add("ENDATE", "END DATE");
                htKala.Add("REMARKS", "");

            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strFont = "18pt";
                strFont1 = "15pt";
                htKala.Add("KALACHAKRA", "ಕಾಲಚಕ್ರ ದಶಾ");
                htKala.Add("DASHANAME", "ಕಾಲಚಕ್ರ ದಶೆ");
                htKala.Add("STDATE", "ದಶಾ ಆರಂಭ");
                htKala.Add("ENDATE", "ದಶಾ ಅಂತ್ಯ");
                htKala.Add("REMARKS", "");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strFont = "18pt";
                strFont1 = "15pt";
                htKala.Add("KALACHAKRA", "കാലചക്രദശാ");
                htKala.Add("DASHANAME", "കാലചക്രദശാ");
                htKala.Add("STDATE", "ദശാ ആരംഭം");
                htKala.Add("ENDATE", "ദശാ അന്ത്യം");
                htKala.Add("REMARKS", "");
            }
            Hashtable htCol = new Hashtable();
            htCol.Add("horoid", "1");
            // Rows[0] throws IndexOutOfRangeException on an empty Shloka table, before any HTML is
            // built.
            string strheading = kalaDS.Tables["Shloka"].Rows[0][0].ToString();
            string strfoot = kalaDS.Tables["Shloka"].Rows[0][1].ToString();

            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style=font-size:" + strFont + "> <TD colspan=4 ALIGN='CENTER'><B>" + htKala["KALACHAKRA"].ToString() + "</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            //For column names
            foreach (DataColumn dCol in kalaDS.Tables["Kala"].Columns)
            {
                // Heading cells are made only for columns that have a label: DASHANAME, STDATE,
                // ENDATE or REMARKS. Data cells below cover every column except horoid, so
                // headings and data line up only when every visible column has a label.
                if (!htCol.Contains(dCol.ColumnName.ToLower()) && htKala.ContainsKey(dCol.ColumnName.ToUpper()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    strHTML.Append(htKala[dCol.ColumnName.ToUpper()]);
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");
            // The shloka heading row sits between the column headings and the data rows, in red at
            // font size 2.
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=20 style=font-size:" + strFont1 + "> <TD colspan=4 ALIGN='CENTER' VALIGN=BOTTOM><B><FONT COLOR=\"FF0033 \" SIZE=2> " + strheading + " </B></FONT></TD></TR>");
            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in kalaDS.Tables["Kala"].Rows)
            {

                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in kalaDS.Tables["Kala"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            strHTML.Append(dRow[dCol].ToString().ToUpper());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            strHTML.Append("<P> </P>");
            strHTML.Append("<TABLE>");
            // The footer text goes in a separate table after an empty paragraph, not inside the
            // data table.
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=20> <TD colspan=4 ALIGN='CENTER' VALIGN=BOTTOM><B><FONT COLOR=\"FF0033 \" SIZE=2> " + strfoot + " </B></FONT></TD></TR>");
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Lays two one-row tables side by side. Each output row pairs a ShadBala column label and
        /// value with the RashmiBala column at the same index, with a white spacer cell between
        /// them. A final row shows the RashmiBala TotalBala.
        /// </summary>
        internal static String getRashmiBalaToHTML(DataSet rashmiDS)
        {
            // bala, subbala, planet, ybala and total are skipped, and the check uses the
            // lower-cased column name.
            Hashtable htCol = new Hashtable();
            htCol.Add("bala", "1");
            htCol.Add("subbala", "2");
            htCol.Add("planet", "2");
            htCol.Add("ybala", "2");
            htCol.Add("total", "2");
            string strTitleFont = "13pt";

            Hashtable htRashmiBala = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htRashmiBala.Add("RASHMIGANITA", "RASHMI GANITA");
                htRashmiBala.Add("RASHMIBALA", "RASHMI BALA");
                htRashmiBala.Add("RAVI", "RAVI");
                htRashmiBala.Add("CHANDRA", "CHANDRA");
                htRashmiBala.Add("KUJA", "KUJA");
                htRashmiBala.Add("BUDHA", "BUDHA");
                htRashmiBala.Add("GURU", "GURU");
                htRashmiBala.Add("SHUKRA", "SHUKRA");
                htRashmiBala.Add("SHANI", "SHANI");
                htRashmiBala.Add("TOTALBALA", "TOTAL BALA");
            }
            else if(ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htRashmiBala.Add("RASHMIGANITA", "ರಶ್ಮಿ ಗಣಿತ");
                htRashmiBala.Add("RASHMIBALA", "ರಶ್ಮಿ ಬಲ");
                htRashmiBala.Add("RAVI", "ರವಿ");
                htRashmiBala.Add("CHANDRA", "ಚಂದ್ರ");
                htRashmiBala.Add("KUJA", "ಕುಜ");
                htRashmiBala.Add("BUDHA", "ಬುಧ");
                htRashmiBala.Add("GURU", "ಗುರು");
                htRashmiBala.Add("SHUKRA", "ಶುಕ್ರ");
                htRashmiBala.Add("SHANI", "ಶನಿ");
                htRashmiBala.Add("TOTALBALA", "ಮೊತ್ತ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTitleFont = "18pt";
                htRashmiBala.Add("RASHMIGANITA", "രശ്മി ഗണിതം");
                htRashmiBala.Add("RASHMIBALA", "രശ്മിബലം");
                htRashmiBala.Add("RAVI", "രവി");
                htRashmiBala.Add("CHANDRA", "ചന്ദ്ര");
                htRashmiBala.Add("KUJA", "കുജ");
                htRashmiBala.Add("BUDHA", "ബുധ");
                htRashmiBala.Add("GURU", "ഗുരു");
                htRashmiBala.Add("SHUKRA", "ശുക്ര");
                htRashmiBala.Add("SHANI", "മന്ദ");
                htRashmiBala.Add("TOTALBALA", "മൊത്തം");
            }
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"30\" style=font-size:" + strTitleFont + "> <TD colspan=2 ALIGN='CENTER'><B>" + htRashmiBala["RASHMIGANITA"].ToString() + "</B></TD>");
            // The spacer cell holds a white t on a white background, which keeps a visible gap
            // between the two halves of each row.
            strHTML.Append("<TD bgcolor=White><font color=White >t</TD>");
            strHTML.Append("<TD colspan=2 ALIGN='CENTER'><B>" + htRashmiBala["RASHMIBALA"].ToString() + "</B></TD></TR>");

            //For data

            bool isAltRow = false;
            string strBgcolor = string.Empty;
            string strColName = string.Empty;
            // The loop runs over ShadBala's column count and indexes RashmiBala by the same i.
            // RashmiBala therefore needs at least as many columns, in the same planet order, and
            // both values come from row 0 of their tables.
            for (int i = 0; i < rashmiDS.Tables["ShadBala"].Columns.Count; i++)
            {
                // For example, if column i is Ravi in both tables, the row shows the Ravi label,
                // the ShadBala value of Ravi, the spacer, the Ravi label again and the Rashmi
                // value.
                strColName = rashmiDS.Tables["ShadBala"].Columns[i].ColumnName.ToLower();
                if (!htCol.Contains(strColName))
                {
                    if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                    else { strBgcolor = "FFF2D9"; isAltRow = true; }

                    strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                    strHTML.Append("<TD>");
                    // The label is appended as an object, so a column without an entry in
                    // htRashmiBala leaves an empty cell rather than throwing.
                    strHTML.Append(htRashmiBala[strColName.ToUpper()]);
                    strHTML.Append("</TD>");

                    strHTML.Append("<TD>");
                    // The lower-cased name still finds the column, because DataRow name lookup
                    // falls back to a case-insensitive match when no exact match exists.
                    strHTML.Append(rashmiDS.Tables["ShadBala"].Rows[0][strColName].ToString());
                    strHTML.Append("</TD>");

                    strHTML.Append("<TD bgcolor=White><font color=White>t</TD>");

                    strColName = rashmiDS.Tables["RashmiBala"].Columns[i].ColumnName.ToLower();
                    if (!htCol.Contains(strColName))
                    {
                        strHTML.Append("<TD>");
                        strHTML.Append(htRashmiBala[strColName.ToUpper()]);
                        strHTML.Append("</TD>");

                        strHTML.Append("<TD>");
                        strHTML.Append(rashmiDS.Tables["RashmiBala"].Rows[0][strColName].ToString());
                        strHTML.Append("</TD>");

                        strHTML.Append("</TR>");
                    }
                }
            }
            //Total
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"30\"> <TD colspan=2 ALIGN='CENTER'><B></B></TD>");
            strHTML.Append("<TD bgcolor=White><font color=White >t</TD>");
            strHTML.Append("<TD ALIGN='CENTER'><B>" + htRashmiBala["TOTALBALA"] + "</B></TD>");
            // TotalBala is read by name from row 0 of RashmiBala, so that column and row must
            // exist.
            strHTML.Append("<TD ALIGN='CENTER'><B>" + rashmiDS.Tables["RashmiBala"].Rows[0]["TotalBala"].ToString() + "</B></TD></TR>");

            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders the ShadBalaName table with planet headings, followed by seven legend rows. The
        /// legend rows spell out the relationship entries SWA, AM, MI, SM, ST, AS and MTR in the
        /// current language.
        /// </summary>
        internal static String getGrahaMitratvaToHTML(DataSet shadBalaDS)
        {
            // Only bala and subbala are hidden; every other column must be PLANET or one of the
            // seven planet keys.
            Hashtable htCol = new Hashtable();
            htCol.Add("bala", "1");
            htCol.Add("subbala", "2");
            string strTitleFont = "13pt";

            Hashtable htGrihaMitratva = new Hashtable();

            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htGrihaMitratva.Add("GRAHAMITRATVA", "GRAHA MITRATVA");
                htGrihaMitratva.Add("PLANET", "NAME");
                htGrihaMitratva.Add("RAVI", "RAVI");
                htGrihaMitratva.Add("CHANDRA", "CHANDRA");
                htGrihaMitratva.Add("KUJA", "KUJA");
                htGrihaMitratva.Add("BUDHA", "BUDHA");
                htGrihaMitratva.Add("GURU", "GURU");
                htGrihaMitratva.Add("SHUKRA", "SHUKRA");
                htGrihaMitratva.Add("SHANI", "SHANI");
                htGrihaMitratva.Add("SWA", "OWN : OWN");
                htGrihaMitratva.Add("AM", "INT : INTIMATE FRIEND");
                htGrihaMitratva.Add("MI", "FRD : FRIEND");
                htGrihaMitratva.Add("SM", "NEU : NEUTRAL");
                htGrihaMitratva.Add("ST", "ENE : ENEMY");
                htGrihaMitratva.Add("AS", "BIT : BITTER ENEMY");
                htGrihaMitratva.Add("MTR", "MTR");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htGrihaMitratva.Add("GRAHAMITRATVA", "ಗ್ರಹ ಮಿತ್ರತ್ವ");
                htGrihaMitratva.Add("PLANET", "ಹೆಸರು");
                htGrihaMitratva.Add("RAVI", "ರವಿ");
                htGrihaMitratva.Add("CHANDRA", "ಚಂದ್ರ");
                htGrihaMitratva.Add("KUJA", "ಕುಜ");
                htGrihaMitratva.Add("BUDHA", "ಬುಧ");
                htGrihaMitratva.Add("GURU", "ಗುರು");
                htGrihaMitratva.Add("SHUKRA", "ಶುಕ್ರ");
                htGrihaMitratva.Add("SHANI", "ಶನಿ");
                htGrihaMitratva.Add("SWA", "ಸ್ವ : ಸ್ವ ಕ್ಷೇತ್ರ");
                htGrihaMitratva.Add("AM", "ಅ.ಮಿ : ಅಧಿ ಮಿತ್ರ");
                htGrihaMitratva.Add("MI", "ಮಿ : ಮಿತ್ರ");
                htGrihaMitratva.Add("SM", "ಸಮ : ಸಮ");
                htGrihaMitratva.Add("ST", "ಶತ್ರು : ಶತ್ರು");
                htGrihaMitratva.Add("AS", "ಅ.ಶ : ಅಧಿ ಶತ್ರು");
                htGrihaMitratva.Add("MTR", "ಮೂಲತ್ರಿ. : ಮೂಲ ತ್ರಿಕೋನ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTitleFont = "18pt";
                htGrihaMitratva.Add("GRAHAMITRATVA", "ഗ്രഹമിത്രത്വം");
                htGrihaMitratva.Add("PLANET", "ഗ്രഹ");
                htGrihaMitratva.Add("RAVI", "രവി");
                htGrihaMitratva.Add("CHANDRA", "ചന്ദ്ര");
                htGrihaMitratva.Add("KUJA", "കുജ");
                htGrihaMitratva.Add("BUDHA", "ബുധ");
                htGrihaMitratva.Add("GURU", "ഗുരു");
                htGrihaMitratva.Add("SHUKRA", "ശുക്ര");
                htGrihaMitratva.Add("SHANI", "മന്ദ");
                htGrihaMitratva.Add("SWA", "സ്വ : സ്വക്ഷേത്രം");
                htGrihaMitratva.Add("AM", "അ.മി: അധിമിത്ര");
                htGrihaMitratva.Add("MI", "മി : മിത്ര");
                htGrihaMitratva.Add("SM", "സമ : സമ");
                htGrihaMitratva.Add("ST", "ശതൃ : ശതൃ");
                htGrihaMitratva.Add("AS", "അ.ശ : അധിശതൃ");
                htGrihaMitratva.Add("MTR", "മൂലത്രി : മൂല ത്രിതോണം");
            }
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style=font-size:" + strTitleFont + "><TD colspan=9 ALIGN='CENTER'><B>" + htGrihaMitratva["GRAHAMITRATVA"].ToString() + "</B></TD></TR>");

            //For planet names
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            foreach (DataColumn dCol in shadBalaDS.Tables["ShadBalaName"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    // Heading lookups go through ToString here, so an unlabelled visible column
                    // throws instead of leaving an empty heading.
                    strHTML.Append(htGrihaMitratva[dCol.ColumnName.ToUpper()].ToString());
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");

            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in shadBalaDS.Tables["ShadBalaName"].Rows)
            {

                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }
                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in shadBalaDS.Tables["ShadBalaName"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            strHTML.Append(dRow[dCol].ToString().ToUpper());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            // The legend rows are printed whether or not the data uses each entry, and they span
            // eight cells below the data.
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" > <TD colspan=8><B>" + htGrihaMitratva["SWA"].ToString() + "</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" > <TD colspan=8><B>" + htGrihaMitratva["AM"].ToString() + "</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" > <TD colspan=8><B>" + htGrihaMitratva["MI"].ToString() + "</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" > <TD colspan=8><B>" + htGrihaMitratva["SM"].ToString() + "</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" > <TD colspan=8><B>" + htGrihaMitratva["ST"].ToString() + "</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" > <TD colspan=8><B>" + htGrihaMitratva["AS"].ToString() + "</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" > <TD colspan=8><B>" + htGrihaMitratva["MTR"].ToString() + "</B></TD></TR>");

            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders the BhavaShtyamsha table with nine planet headings, Ravi through Kethu. Only
        /// horoid is hidden, and every other column name must be one of those keys.
        /// </summary>
        internal static String getBhavaShashtyamshaToHTML(DataSet shadBalaDS)
        {
            Hashtable htCol = new Hashtable();
            htCol.Add("horoid", "1");
            string strTitleFont = "13pt";
            Hashtable htBhavaShashtyamsha = new Hashtable();

            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htBhavaShashtyamsha.Add("BHAVASHASHTYAMSHA", "BHAVA SHASHTYAMSHA");
                htBhavaShashtyamsha.Add("RAVI", "RAVI");
                htBhavaShashtyamsha.Add("CHANDRA", "CHANDRA");
                htBhavaShashtyamsha.Add("KUJA", "KUJA");
                htBhavaShashtyamsha.Add("BUDHA", "BUDHA");
                htBhavaShashtyamsha.Add("GURU", "GURU");
                htBhavaShashtyamsha.Add("SHUKRA", "SHUKRA");
                htBhavaShashtyamsha.Add("SHANI", "SHANI");
                htBhavaShashtyamsha.Add("RAHU", "RAHU");
                htBhavaShashtyamsha.Add("KETHU", "KETHU");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htBhavaShashtyamsha.Add("BHAVASHASHTYAMSHA", "ಭಾವ ಷಷ್ಟ್ಯಂಶ");
                htBhavaShashtyamsha.Add("RAVI", "ರವಿ");
                htBhavaShashtyamsha.Add("CHANDRA", "ಚಂದ್ರ");
                htBhavaShashtyamsha.Add("KUJA", "ಕುಜ");
                htBhavaShashtyamsha.Add("BUDHA", "ಬುಧ");
                htBhavaShashtyamsha.Add("GURU", "ಗುರು");
                htBhavaShashtyamsha.Add("SHUKRA", "ಶುಕ್ರ");
                htBhavaShashtyamsha.Add("SHANI", "ಶನಿ");
                htBhavaShashtyamsha.Add("RAHU", "ರಾಹು");
                htBhavaShashtyamsha.Add("KETHU", "ಕೇತು");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTitleFont = "18pt";
                htBhavaShashtyamsha.Add("BHAVASHASHTYAMSHA", "ഭാവഷഷ്ഠ്യംശം");
                htBhavaShashtyamsha.Add("RAVI", "രവി");
                htBhavaShashtyamsha.Add("CHANDRA", "ചന്ദ്ര");
                htBhavaShashtyamsha.Add("KUJA", "കുജ");
                htBhavaShashtyamsha.Add("BUDHA", "ബുധ");
                htBhavaShashtyamsha.Add("GURU", "ഗുരു");
                htBhavaShashtyamsha.Add("SHUKRA", "ശുക്ര");
                htBhavaShashtyamsha.Add("SHANI", "മന്ദ");
                htBhavaShashtyamsha.Add("RAHU", "സര്\u200Dപ");
                htBhavaShashtyamsha.Add("KETHU", "ശിഖി");
            }
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strTitleFont + "> <TD colspan=9 ALIGN='CENTER'><B>" + htBhavaShashtyamsha["BHAVASHASHTYAMSHA"].ToString() + "</B></TD></TR>");

            //For column names
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            foreach (DataColumn dCol in shadBalaDS.Tables["BhavaShtyamsha"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    strHTML.Append(htBhavaShashtyamsha[dCol.ColumnName.ToUpper()].ToString());
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");

            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in shadBalaDS.Tables["BhavaShtyamsha"].Rows)
            {

                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in shadBalaDS.Tables["BhavaShtyamsha"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            strHTML.Append(dRow[dCol].ToString().ToUpper());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders the ShadBala table with sub-headings. Whenever the pnamemh value changes, a
        /// heading row with that value upper-cased is printed, and that row's own cells follow in
        /// the heading colour.
        /// </summary>
        internal static string getshadBalaToHTML(DataSet shadBalaDS)
        {
            string strTitleFont = "13pt";
            Hashtable htPlanets = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htPlanets.Add("SHADBALA", "SHADBALA");
                htPlanets.Add("PLANET", "NAME");
                htPlanets.Add("RAVI", "RAVI");
                htPlanets.Add("CHANDRA", "CHANDRA");
                htPlanets.Add("KUJA", "KUJA");
                htPlanets.Add("BUDHA", "BUDHA");
                htPlanets.Add("GURU", "GURU");
                htPlanets.Add("SHUKRA", "SHUKRA");
                htPlanets.Add("SHANI", "SHANI");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htPlanets.Add("SHADBALA", "ಷಡ್ಬಲಗಳು");
                htPlanets.Add("PLANET", "ಹೆಸರು");
                htPlanets.Add("RAVI", "ರವಿ");
                htPlanets.Add("CHANDRA", "ಚಂದ್ರ");
                htPlanets.Add("KUJA", "ಕುಜ");
                htPlanets.Add("BUDHA", "ಬುಧ");
                htPlanets.Add("GURU", "ಗುರು");
                htPlanets.Add("SHUKRA", "ಶುಕ್ರ");
                htPlanets.Add("SHANI", "ಶನಿ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTitleFont = "18pt";
                htPlanets.Add("SHADBALA", "ഷഡ്ബലങ്ങള്\u200D");
                htPlanets.Add("PLANET", "");
                htPlanets.Add("RAVI", "രവി");
                htPlanets.Add("CHANDRA", "ചന്ദ്ര");
                htPlanets.Add("KUJA", "കുജ");
                htPlanets.Add("BUDHA", "ബുധ");
                htPlanets.Add("GURU", "ഗുരു");
                htPlanets.Add("SHUKRA", "ശുക്ര");
                htPlanets.Add("SHANI", "മന്ദ");
            }

            // A single row whose Planet is XXX is removed from the caller's table itself, so later
            // readers of shadBalaDS no longer see it. If two or more such rows exist, none is
            // removed, and a second call finds nothing to remove.
            DataRow[] xDr = shadBalaDS.Tables["ShadBala"].Select("Planet='XXX'");
            if (xDr.Length == 1)
            {
                shadBalaDS.Tables["ShadBala"].Rows.Remove(xDr[0]);
            }

            // These eight columns carry sort orders, totals and group names that drive the layout;
            // they are not shown.
            Hashtable htSbCols = new Hashtable();
            htSbCols.Add("sortorders", "0");
            htSbCols.Add("sortorderm", "1");
            htSbCols.Add("ybala", "2");
            htSbCols.Add("total", "3");
            htSbCols.Add("bala", "4");
            htSbCols.Add("subbala", "5");
            htSbCols.Add("pnamemh", "6");
            htSbCols.Add("pnamesh", "7");

            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strTitleFont + "> <TD colspan=8 ALIGN='CENTER'><B>" + htPlanets["SHADBALA"].ToString() + "</B></TD></TR>");

            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            foreach (DataColumn dCol in shadBalaDS.Tables["ShadBala"].Columns)
            {
                if (!htSbCols.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    // Labels are appended as objects, so a column with no entry in htPlanets gets
                    // an empty heading. In Malayalam, PLANET maps to an empty string anyway.
                    strHTML.Append(htPlanets[dCol.ColumnName.ToUpper()]);
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");

            string strBgcolor = string.Empty;
            bool isAltRow = false;
            string strTempHmSm = string.Empty;
            foreach (DataRow dRow in shadBalaDS.Tables["ShadBala"].Rows)
            {
                // A row with an empty pnamemh never starts a group and does not reset strTempHmSm.
                // Example: pnamemh values A, A, B give heading A with row 1 in FFEAC4, row 2 in
                // FFF2D9, then heading B with row 3 in FFEAC4. Group rows do not toggle the
                // shading.
                if (!string.IsNullOrEmpty(dRow["pnamemh"].ToString()) && strTempHmSm != dRow["pnamemh"].ToString())
                {
                    strTempHmSm = dRow["pnamemh"].ToString();
                    // The group heading spans eight cells and uses the F2CA80 background with red
                    // text.
                    strHTML.Append("<TR bgcolor=\"#F2CA80\" height=20> <TD colspan=8 ALIGN='CENTER' VALIGN=BOTTOM><B><FONT COLOR=\"FF0033 \" SIZE=2> " + dRow["pnamemh"].ToString().ToUpper() + " </B></FONT></TD></TR>");
                    strHTML.Append("<TR bgcolor=\"#FFEAC4\">");
                    foreach (DataColumn dCol in shadBalaDS.Tables["ShadBala"].Columns)
                    {
                        if (!htSbCols.Contains(dCol.ColumnName.ToLower()))
                        {
                            strHTML.Append("<TD>");
                            if (dRow[dCol].ToString().Trim().Length > 0)
                            {
                                strHTML.Append(dRow[dCol].ToString().ToUpper());
                            }
                            else
                            {
                                strHTML.Append("&nbsp;");
                            }
                            strHTML.Append("</TD>");
                        }
                    }
                    // continue skips the shaded copy below, so a group's first row appears once,
                    // in the heading colour.
                    continue;
                }

                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in shadBalaDS.Tables["ShadBala"].Columns)
                {
                    if (!htSbCols.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            strHTML.Append(dRow[dCol].ToString().ToUpper());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders PrintBala. The two total columns are shown rounded to two decimals; all other
        /// non-blank cells are upper-cased.
        /// </summary>
        internal static string getBhavaBalaToHTML(DataSet bhavaBalaDS)
        {
            Hashtable htCol = new Hashtable();
            htCol.Add("horoid", "1");
            string strTitleFont = "13pt";
            Hashtable htBhavaBala = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htBhavaBala.Add("BHAVABALA", "BHAVA BALA");
                htBhavaBala.Add("BHAVA", "BHAVA");
                htBhavaBala.Add("ADHIPATHI", "ADHIPATI");
                // VALUE is shown as the plain bala heading, and TOTALBHAVABALA repeats the bhava
                // bala title text.
                htBhavaBala.Add("VALUE", "BALA");
                htBhavaBala.Add("DRUSHTITOTAL", "DRUSHTI BALA");
                htBhavaBala.Add("DIGBALA", "DIGBALA");
                htBhavaBala.Add("TOTALBHAVABALA", "BHAVA BALA");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htBhavaBala.Add("BHAVABALA", "ಭಾವ ಬಲ");
                htBhavaBala.Add("BHAVA", "ಭಾವ");
                htBhavaBala.Add("ADHIPATHI", "ಅಧಿಪತಿ");
                htBhavaBala.Add("VALUE", "ಬಲ");
                htBhavaBala.Add("DRUSHTITOTAL", "ದೃಷ್ಠಿ ಬಲ");
                htBhavaBala.Add("DIGBALA", "ದಿಗ್ಬಲ");
                htBhavaBala.Add("TOTALBHAVABALA", "ಭಾವ ಬಲ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTitleFont = "18pt";
                htBhavaBala.Add("BHAVABALA", "ഭാവബലം");
                htBhavaBala.Add("BHAVA", "ഭാവ");
                htBhavaBala.Add("ADHIPATHI", "അധിപതി");
                htBhavaBala.Add("VALUE", "ബലം");
                htBhavaBala.Add("DRUSHTITOTAL", "ദൃഷ്ഠിബലം");
                htBhavaBala.Add("DIGBALA", "ദിഗ്ബലം");
                htBhavaBala.Add("TOTALBHAVABALA", "ഭാവബലം");
            }
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strTitleFont + "> <TD colspan=9 ALIGN='CENTER'><B>" + htBhavaBala["BHAVABALA"].ToString() + "</B></TD></TR>");

            //For column names
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            foreach (DataColumn dCol in bhavaBalaDS.Tables["PrintBala"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    strHTML.Append(htBhavaBala[dCol.ColumnName.ToUpper()].ToString());
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");

            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in bhavaBalaDS.Tables["PrintBala"].Rows)
            {
                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in bhavaBalaDS.Tables["PrintBala"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            if (dCol.ColumnName.ToUpper() == "DRUSHTITOTAL" || dCol.ColumnName.ToUpper() == "TOTALBHAVABALA")
                            {
                                // The cell text is parsed back with double.Parse, which uses the
                                // current culture, like the ToString that produced it; non-numeric
                                // text throws FormatException. Math.Round(x, 2) turns 123.4567
                                // into 123.46 and sends exact midpoints to the even digit.
                                double dblVal = Math.Round(double.Parse(dRow[dCol].ToString()), 2);
                                strHTML.Append(dblVal.ToString());
                            }
                            else
                            {
                                strHTML.Append(dRow[dCol].ToString().ToUpper());
                            }
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders DrushtiBala. Unlike the other renderers, every non-blank visible cell is parsed
        /// as a double and rounded to two places, so all visible columns, BHAVA included, must hold
        /// numeric text.
        /// </summary>
        internal static String getBhavaDrikBalaToHTML(DataSet bhavaBalaDS)
        {
            string strTitleFont = "13pt";
            Hashtable htBhavaDrikBala = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htBhavaDrikBala.Add("BHAVADRIKBALA", "BHAVA DRIKBALA");
                htBhavaDrikBala.Add("BHAVA", "BHAVA");
                htBhavaDrikBala.Add("RAVI", "RAVI");
                htBhavaDrikBala.Add("CHANDRA", "CHANDRA");
                htBhavaDrikBala.Add("KUJA", "KUJA");
                htBhavaDrikBala.Add("BUDHA", "BUDHA");
                htBhavaDrikBala.Add("GURU", "GURU");
                htBhavaDrikBala.Add("SHUKRA", "SHUKRA");
                htBhavaDrikBala.Add("SHANI", "SHANI");
                htBhavaDrikBala.Add("STOTAL", "SHUBHA GRAHA");
                htBhavaDrikBala.Add("PTOTAL", "PAPA GRAHA");
                htBhavaDrikBala.Add("TOTAL", "TOTAL");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htBhavaDrikBala.Add("BHAVADRIKBALA", "ಭಾವ ದೃಕ್ ಬಲ");
                htBhavaDrikBala.Add("BHAVA", "ಭಾವ");
                htBhavaDrikBala.Add("RAVI", "ರವಿ");
                htBhavaDrikBala.Add("CHANDRA", "ಚಂದ್ರ");
                htBhavaDrikBala.Add("KUJA", "ಕುಜ");
                htBhavaDrikBala.Add("BUDHA", "ಬುಧ");
                htBhavaDrikBala.Add("GURU", "ಗುರು");
                htBhavaDrikBala.Add("SHUKRA", "ಶುಕ್ರ");
                htBhavaDrikBala.Add("SHANI", "ಶನಿ");
                htBhavaDrikBala.Add("STOTAL", "ಶುಭ ಗ್ರಹ");
                htBhavaDrikBala.Add("PTOTAL", "ಪಾಪ ಗ್ರಹ");
                htBhavaDrikBala.Add("TOTAL", "ಮೊತ್ತ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTitleFont = "18pt";
                htBhavaDrikBala.Add("BHAVADRIKBALA", "ഭാവദൃഗ്ബലം");
                htBhavaDrikBala.Add("BHAVA", "ഭാവം");
                htBhavaDrikBala.Add("RAVI", "രവി");
                htBhavaDrikBala.Add("CHANDRA", "ചന്ദ്ര");
                htBhavaDrikBala.Add("KUJA", "കുജ");
                htBhavaDrikBala.Add("BUDHA", "ബുധ");
                htBhavaDrikBala.Add("GURU", "ഗുരു");
                htBhavaDrikBala.Add("SHUKRA", "ശുക്ര");
                htBhavaDrikBala.Add("SHANI", "മന്ദ");
                htBhavaDrikBala.Add("STOTAL", "ശുഭ");
                htBhavaDrikBala.Add("PTOTAL", "പാപ");
                htBhavaDrikBala.Add("TOTAL", "മൊത്തം");
            }
            Hashtable htCol = new Hashtable();
            htCol.Add("horoid", "1");
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            // The title spans eleven cells: bhava, seven planets, and the shubha, papa and overall
            // totals.
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strTitleFont + "> <TD colspan=11 ALIGN='CENTER'><B>" + htBhavaDrikBala["BHAVADRIKBALA"].ToString() + "</B></TD></TR>");

            //For column names
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            foreach (DataColumn dCol in bhavaBalaDS.Tables["DrushtiBala"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    strHTML.Append(htBhavaDrikBala[dCol.ColumnName.ToUpper()]);
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");

            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in bhavaBalaDS.Tables["DrushtiBala"].Rows)
            {
                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in bhavaBalaDS.Tables["DrushtiBala"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            // For example, 4.125 is kept as 4.13 or 4.12 depending on its binary
                            // value, since Math.Round works on the stored double.
                            double dblVal = Math.Round(double.Parse(dRow[dCol].ToString()), 2);
                            strHTML.Append(dblVal.ToString());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders the Test table with headings for graha, ushna shikha, drekana, visha and
        /// amritha, five columns in all. Only horoid is hidden, and unlabelled columns get empty
        /// headings because labels are appended as objects.
        /// </summary>
        internal static String getKrooraDrekanaToHTML(DataSet krooraDS)
        {
            string strTitleFont = "13pt";
            Hashtable htKk = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htKk.Add("TITLE", "ಕ್ರೂರ ದ್ರೇಕಾಣ");
                htKk.Add("GRAHA", "ಗ್ರಹ");
                htKk.Add("US", "ಉಷ್ಣ ಶಿಖಾ");
                htKk.Add("DREKANA", "ದ್ರೇಕಾಣ");
                htKk.Add("VISHA", "ವಿಷ ಘಟಿ");
                htKk.Add("AMRITHA", "ಅಮೃತ ಘಟಿ");
            }
            else if (ConfigValue.langCode.ToLower() == "eng")
            {
                htKk.Add("TITLE", "KROORA DREKANA");
                htKk.Add("GRAHA", "GRAHA");
                htKk.Add("US", "USHNA SHIKHA");
                htKk.Add("DREKANA", "DREKANA");
                htKk.Add("VISHA", "VISHA GHATI");
                htKk.Add("AMRITHA", "AMRITHA GHATI");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTitleFont = "18pt";
                htKk.Add("TITLE", "ക്രൂരദ്രേക്കാണം");
                htKk.Add("GRAHA", "ഗ്രഹ");
                htKk.Add("US", "ഉഷ്ണ");
                htKk.Add("DREKANA", "ദ്രേക്കാണം");
                htKk.Add("VISHA", "വിഷ");
                htKk.Add("AMRITHA", "അമൃത");
            }
            Hashtable htCol = new Hashtable();
            htCol.Add("horoid", "1");

            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strTitleFont + "> <TD colspan=5 ALIGN='CENTER'><B>" + htKk["TITLE"].ToString() + "</B></TD></TR>");

            //For column names
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            foreach (DataColumn dCol in krooraDS.Tables["Test"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    strHTML.Append(htKk[dCol.ColumnName.ToUpper()]);
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");

            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in krooraDS.Tables["Test"].Rows)
            {
                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in krooraDS.Tables["Test"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            strHTML.Append(dRow[dCol].ToString().ToUpper());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Renders TDasha with three columns, dasha, start and end, and hides horoid. Labels are
        /// appended as objects, so a missing label gives an empty heading.
        /// </summary>
        internal static String getTrisputaDashaToHTML(DataSet trisputaDS)
        {
            string strTitleFont = "13pt";
            Hashtable htTDasha = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htTDasha.Add("TITLE", "TRISPUTA DASHA");
                htTDasha.Add("DASHA", "DASHA");
                htTDasha.Add("STARTDT", "START DATE");
                htTDasha.Add("ENDDT", "END DATE");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htTDasha.Add("TITLE", "ತ್ರಿಸ್ಫುಟ ದಶಾ");
                htTDasha.Add("DASHA", "ದಶಾ");
                htTDasha.Add("STARTDT", "ಆರಂಭ");
                htTDasha.Add("ENDDT", "ನಿರ್ಗಮ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTitleFont = "18pt";
                htTDasha.Add("TITLE", "ത്രിസ്ഫുടദശാ");
                htTDasha.Add("DASHA", "ദശാ");
                htTDasha.Add("STARTDT", "ആരംഭം");
                htTDasha.Add("ENDDT", "അന്ത്യം");
            }
            Hashtable htCol = new Hashtable();
            htCol.Add("horoid", "1");
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFEAC4\" height=\"60\" style= font-size:" + strTitleFont + "> <TD colspan=3 ALIGN='CENTER'><B>" + htTDasha["TITLE"].ToString() + "</B></TD></TR>");

            //For column names
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            foreach (DataColumn dCol in trisputaDS.Tables["TDasha"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD ALIGN='CENTER'><B>");
                    strHTML.Append(htTDasha[dCol.ColumnName.ToUpper()]);
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");

            string strBgcolor = string.Empty;
            bool isAltRow = false;
            //For data
            foreach (DataRow dRow in trisputaDS.Tables["TDasha"].Rows)
            {
                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in trisputaDS.Tables["TDasha"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol].ToString().Trim().Length > 0)
                        {
                            strHTML.Append(dRow[dCol].ToString().ToUpper());
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Writes a new favourites file at path containing one built-in place row. WriteSchema
        /// stores the column definitions and the placecode primary key with the data, so a later
        /// ReadXml restores the table structure and not just the values. Any I/O error from
        /// WriteXml propagates; otherwise the method returns true.
        /// </summary>
        internal static bool createFavXML(string path)
        {
            DataSet ds = new DataSet();
            // All fifteen columns are strings, coordinates and zone included, so code reading them
            // must parse the numbers itself.
            DataTable favPlaceTab = ds.Tables.Add("Table");
            favPlaceTab.Columns.Add("placecode", typeof(String));
            favPlaceTab.Columns.Add("place", typeof(String));
            favPlaceTab.Columns.Add("kplace", typeof(String));
            favPlaceTab.Columns.Add("stcount", typeof(String));
            favPlaceTab.Columns.Add("latns", typeof(String));
            favPlaceTab.Columns.Add("lat1", typeof(String));
            favPlaceTab.Columns.Add("lat2", typeof(String));
            favPlaceTab.Columns.Add("longew", typeof(String));
            favPlaceTab.Columns.Add("long1", typeof(String));
            favPlaceTab.Columns.Add("long2", typeof(String));
            favPlaceTab.Columns.Add("p_m", typeof(String));
            favPlaceTab.Columns.Add("zoont", typeof(String));
            favPlaceTab.Columns.Add("zoonmt", typeof(String));
            favPlaceTab.Columns.Add("builtin", typeof(String));
            favPlaceTab.Columns.Add("City", typeof(String));
            // kplace is never set, so it stays DBNull in the stored row; builtin holds 1 for this
            // seeded entry.
            DataRow dr = ds.Tables[0].NewRow();
            dr["placecode"] = "KUMBLE";
            dr["place"] = "KUMBLE";
            dr["stcount"] = "India";
            dr["latns"] = "N";
            dr["lat1"] = "12";
            dr["lat2"] = "36";
            dr["longew"] = "E";
            dr["long1"] = "74";
            dr["long2"] = "56";
            dr["p_m"] = "+";
            dr["zoont"] = "5";
            dr["zoonmt"] = "30";
            dr["builtin"] = "1";
            dr["City"] = "Kerala";
            ds.Tables[0].Rows.Add(dr);
            // The primary key is set after the single row is added, so there is no conflict. Once
            // set, adding a second row with the same placecode throws ConstraintException.
            DataColumn[] pk = new DataColumn[1];
            pk[0] = ds.Tables[0].Columns["placecode"];
            ds.Tables[0].PrimaryKey = pk;
            ds.WriteXml(path, XmlWriteMode.WriteSchema);
            return true;
        }

        /// <summary>
        /// Makes user text usable inside a single-quoted DataTable LIKE pattern: the wildcards *
        /// and % and the bracket characters are each wrapped in brackets, and a quote is doubled.
        /// For example O'Ha*a becomes O''Ha[*]a. Null or empty input gives an empty string.
        /// </summary>
        private static string escapeFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value)) { return string.Empty; }
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']') { sb.Append('[').Append(ch).Append(']'); }
                else if (ch == '\'') { sb.Append("''"); }
                else { sb.Append(ch); }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns Animal entries, with Name the place and Value the placecode, for places whose
        /// name starts with startsWith.
        /// </summary>
        internal static List<Animal> getFavoritePlace(DataSet ds, string startsWith)
        {
            // A SortedList without a comparer compares the tuple keys through their IComparable,
            // item by item, so the order is by place first and placecode second. Add throws
            // ArgumentException if the same pair appears twice.
            SortedList sl = new SortedList();
            // An empty startsWith gives the pattern place LIKE '%', which returns every row with a
            // non-null place.
            foreach (DataRow dr in ds.Tables[0].Select("place LIKE '" + escapeFilterValue(startsWith) + "%'"))
            {
                // Keyed by name and code, so two places of one name are both listed.
                sl.Add((dr["place"].ToString(), dr["placecode"].ToString()), dr["placecode"].ToString());
            }
            List<Animal> animals = new List<Animal>();
            // Enumerating Keys yields the tuples in sorted order, so the returned list is already
            // sorted for display.
            foreach ((string, string) item in sl.Keys)
            {
                animals.Add(new Animal
                {
                    Name = item.Item1,
                    Value = sl[item].ToString()
                });
            }
            return animals;
        }

        /// <summary>
        /// Returns fixed zone choices from GMT-12 to GMT+13, west to east. Value encodes hours,
        /// minutes and sign separated by commas, so GMT+5:45 is 5,45,+ and GMT-3:30 is 3,30,-.
        /// Several names share one Value, and GMT itself is written with a minus sign.
        /// </summary>
        internal static List<Animal> getZoneList()
        {
            List<Animal> zoneAnimal = new List<Animal>();
            zoneAnimal.Add(new Animal { Name = "(GMT-12:00)International Date Line West", Value = "12,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-11:00)Midway Island,Samoa ", Value = "11,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-10:00)Hawaii", Value = "10,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-9:00)Alaska", Value = "9,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-8:00)Pacific Time(US & Canada);Tijuana", Value = "8,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-7:00)Arizona", Value = "7,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-7:00)Chihuahua,La Paz, Mazatlan", Value = "7,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-7:00)Mountain Time (US & Canada)", Value = "7,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-6:00)Central America", Value = "6,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-6:00)Central Time (US & Canada)", Value = "6,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-6:00)Guadalajara, Mexico City, Monterrey", Value = "6,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-6:00)Saskatchewan", Value = "6,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-5:00)Bogota, Lima, Quito", Value = "5,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-5:00)Eastern Time (US & Canada)", Value = "5,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-5:00)Indiana (East)", Value = "5,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-4:00)Atlantic Time (Canada)", Value = "4,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-4:00)Caracas,La Paz", Value = "4,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-4:00)Santiago", Value = "4,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-3:30)Newfoundland", Value = "3,30,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-3:00)Brasilia", Value = "3,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-3:00)Buenos Aires, Georgetown", Value = "3,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-3:00)Greenland", Value = "3,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-2:00)Mid-Atlantic", Value = "2,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-1:00)Azores", Value = "1,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-1:00)Cape Verde Is.", Value = "1,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT-0:00)Greenwich Mean Time", Value = "0,00,-" });
            zoneAnimal.Add(new Animal { Name = "(GMT+1:00)Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna", Value = "1,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+1:00)Belgrade, Bratislava, Budapest, Ljubljana, Prague", Value = "1,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+1:00)Brussels, Copenhagen, Madrid, Paris", Value = "1,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+1:00)Sarajevo, Skopje, Warsaw, Zagreb", Value = "1,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+1:00)West Central Africa", Value = "1,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+2:00)Athens, Beirut, Istanbul, Minsk", Value = "2,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+2:00)Bucharest", Value = "2,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+2:00)Cairo", Value = "2,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+2:00)Harare, Pretoria", Value = "2,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+2:00)Helsinki, Kyiv, Riga, Sofia, Tallinn, Vilnius", Value = "2,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+2:00)Jerusalem", Value = "2,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+3:00)Baghdad", Value = "3,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+3:00)Kuwait, Riyadh", Value = "3,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+3:00)Moscow, St. Petersburg, Volgograd", Value = "3,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+3:00)Nairobi", Value = "3,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+3:30)Tehran", Value = "3,30,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+4:00)Abu Dhabi, Muscat", Value = "4,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+4:00)Baku, Tbilisi, Yerevan", Value = "4,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+4:30)Kabul", Value = "4,30,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+5:00)Yekaterinburg", Value = "5,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+5:00)Islamabad, Karachi, Tashkent", Value = "5,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+5:30)Chennai, Kolkata, Mumbai, New Delhi", Value = "5,30,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+5:45)Kathmandu", Value = "5,45,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+6:00)Almaty, Novosibirsk", Value = "6,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+6:00)Astana, Dhaka", Value = "6,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+6:00)Sri Jayawardenepura", Value = "6,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+6:30)Rangoon", Value = "6,30,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+7:00)Bangkok, Hanoi, Jakarta", Value = "7,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+7:00)Krasnoyarsk", Value = "7,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+8:00)Beijing, Chongqing, Hong Kong, Urumqi", Value = "8,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+8:00)Irkutsk, Ulaan Bataar", Value = "8,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+8:00)Kuala Lumpur, Singapore", Value = "8,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+8:00)Perth", Value = "8,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+8:00)Taipei", Value = "8,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+9:00)Osaka, Sapporo, Tokyo", Value = "9,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+9:00)Seoul", Value = "9,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+9:00)Yakutsk", Value = "9,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+9:30)Adelaide", Value = "9,30,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+9:30)Darwin", Value = "9,30,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+10:00)Brisbane", Value = "10,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+10:00)Canberra, Melbourne, Sydney", Value = "10,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+10:00)Guam, Port Moresby", Value = "10,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+10:00)Hobart", Value = "10,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+10:00)Vladivostok", Value = "10,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+11:00)Magadan, Solomon Is., New Caledonia", Value = "11,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+12:00)Auckland, Wellington", Value = "12,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+12:00)Fiji, Kamchatka, Marshall Is.", Value = "12,00,+" });
            zoneAnimal.Add(new Animal { Name = "(GMT+13:00)Nuku’alofa ", Value = "13,00,+" });
            return zoneAnimal;
        }

        /// <summary>
        /// Renders seven label-value rows under a localized title. The count matches the seven rows
        /// createHoro writes into pArray, and arryData needs at least seven rows and two columns.
        /// </summary>
        internal static string getPrashnaIntroductionToHTML(string[,] arryData)
        {
            StringBuilder strHTML = new StringBuilder();
            Hashtable htTitle = new Hashtable();
            string strTitleFont = "13pt";
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htTitle.Add("Title", "SHADARUDA'S");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htTitle.Add("Title", "ಷಡಾರೂಢಗಳು");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                // The Malayalam title is set larger, at 20pt, than the 18pt used for Kannada.
                strTitleFont = "20pt";
                htTitle.Add("Title", "ഷഡാരൂഢങ്ങള്\u200D");
            }
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\" height=\"40\"> <TD colspan=4 ALIGN='CENTER' style= font-size:" + strTitleFont + " ><B></B>" + htTitle["Title"].ToString() + "</TD></TR>");
            string strBgcolor = string.Empty;
            bool isAltRow = false;
            // Shading and cell reading follow the same pattern as getIntroductionToHTML, with a
            // fixed count of seven.
            for (int i = 0; i < 7; i++)
            {
                int j = 0;

                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }
                strHTML.Append("<TR bgcolor=\"#" + strBgcolor + "\">");
                strHTML.Append("<TD>" + arryData[i, j] + "</TD>");
                strHTML.Append("<TD>" + arryData[i, j + 1] + "</TD>");
            }
            strHTML.Append("</TABLE>");

            return strHTML.ToString();
        }

        /// <summary>
        /// Returns the graha name at pos from a twelve-entry list whose slot 0 is empty. Positions
        /// 1 to 9 are the grahas, and 10 and 11 are lagna and mandi. A pos outside 0 to 11 throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static string getGrahaList(int pos) 
        {
            // For an unknown language this default array of twelve nulls is kept, so the result is
            // null.
            string[] strArray = new string[12];
                
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                strArray = new string[] { "", "Rv", "Ch", "Kj", "Bd", "Gr", "Sk", "Sn", "Rh", "Kt", "Ln", "Md" };

            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strArray = new string[] { "", "ರವಿ", "ಚಂದ್ರ", "ಕುಜ", "ಬುಧ", "ಗುರು", "ಶುಕ್ರ", "ಶನಿ", "ರಾಹು", "ಕೇತು", "ಲಗ್ನ", "ಮಾಂದಿ" };
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strArray = new string[] { "", "രവി", "ചന്ദ്ര", "കുജ", "ബുധ", "ഗുരു", "ശുക്ര", "മന്ദ", "സര്\u200Dപ", "ശിഖി", "ലഗ്നം", "മാന്ദി" };               
            }
            return strArray[pos];
        }

        /// <summary>
        /// Flattens Tables[0] into a two-column array with three rows per dasha: the name, the
        /// start date and the end date, each tagged with its DashaID in column 0. Two dasha rows
        /// give a 6 by 2 array, and an empty table gives a 0 by 2 array.
        /// </summary>
        internal static string[,] getDashaHT(DataSet ds)
        {
            string[,] strTemp = new string[ds.Tables[0].Rows.Count * 3, 2];
            int pos = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string dashaID = dr["DashaID"].ToString();
                strTemp[pos, 0] = dashaID;
                strTemp[pos, 1] = dr["Dasha"].ToString();
                pos++;
                strTemp[pos, 0] = dashaID;
                strTemp[pos, 1] = dr["StartDt"].ToString();
                pos++;
                strTemp[pos, 0] = dashaID;
                strTemp[pos, 1] = dr["EndDt"].ToString();
                pos++;
            }
            return strTemp;
        }

        /// <summary>
        /// Renders the antar rows that belong under one dasha or bhukthi ID from DashaAnthar,
        /// ordered by AutoNo, with a five-cell title.
        /// </summary>
        internal static string getAntarDasha(DataSet dashaDS, string dashaID)
        {
            string strBgcolor = "FFF2D9";
            bool isAltRow = false;
            string strTitleFont = "13pt";
            // Ids, the shorter date columns, remarks and sort fields are hidden; the check is on
            // the lower-cased name.
            Hashtable htCol = new Hashtable();
            htCol.Add("dashaid", "0");
            htCol.Add("stdt", "1");
            htCol.Add("endt", "2");
            htCol.Add("remarks", "3");
            htCol.Add("horoid", "4");
            htCol.Add("sortorder", "5");
            htCol.Add("bhukthiid", "6");
            htCol.Add("antarid", "7");
            htCol.Add("autono", "8");
            Hashtable htTitle = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htTitle.Add("Dasha", "DASHA");
                htTitle.Add("StartDt", "START DATE");
                htTitle.Add("EndDt", "END DATE");
                htTitle.Add("Bhukthi", "BHUKTHI");
                htTitle.Add("AntharBhukthi", "ANTAR BHUKTHI");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                strTitleFont = "18pt";
                htTitle.Add("Dasha", "ದಶಾ");
                htTitle.Add("StartDt", "ಆರಂಭ");
                htTitle.Add("EndDt", "ನಿರ್ಗಮ");
                htTitle.Add("Bhukthi", "ಭುಕ್ತಿ");
                htTitle.Add("AntharBhukthi", "ಅಂತರ್ಭುಕ್ತಿ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                strTitleFont = "18pt";
                htTitle.Add("Dasha", "ദശാ");
                htTitle.Add("StartDt", "ആരംഭം");
                htTitle.Add("EndDt", "അന്ത്യം");
                htTitle.Add("Bhukthi", "അപഹാരം");
                htTitle.Add("AntharBhukthi", "ഛിദ്ര");
            }
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=1>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\" ALIGN=CENTER style= font-size:" + strTitleFont + "><TD COLSPAN=5 >" + htTitle["AntharBhukthi"].ToString() + "</TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\">");
            //For column names
            foreach (DataColumn dCol in dashaDS.Tables["DashaAnthar"].Columns)
            {
                if (!htCol.Contains(dCol.ColumnName.ToLower()))
                {
                    strHTML.Append("<TD><B>");
                    // Unlike the other renderers, this lookup uses the column name as is. The
                    // visible columns must be named exactly Dasha, StartDt, EndDt or Bhukthi,
                    // because Hashtable keys are case-sensitive and a miss throws on ToString.
                    strHTML.Append(htTitle[dCol.ColumnName].ToString());
                    strHTML.Append("</B></TD>");
                }
            }
            strHTML.Append("</TR>");
            //For data
            DataRow[] dr = dashaDS.Tables["DashaAnthar"].Select("BhukthiID like '" + escapeFilterValue(dashaID) + "_%'", "AutoNo");

            // The rows come from a filter on BhukthiID. In DataTable expressions only * and % are
            // wildcards, so the underscore is literal: dashaID 3 matches 3_1 and 3_12 but not
            // 31_1. Escaping keeps quotes and wildcard characters in dashaID from changing the
            // pattern.
            foreach (DataRow dRow in dr)
            {
                if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                else { strBgcolor = "FFF2D9"; isAltRow = true; }

                // Each data row is centred, unlike the left-aligned rows of the other tables.
                strHTML.Append("<TR ALIGN='CENTER' bgcolor=\"#" + strBgcolor + "\">");

                foreach (DataColumn dCol in dashaDS.Tables["DashaAnthar"].Columns)
                {
                    if (!htCol.Contains(dCol.ColumnName.ToLower()))
                    {
                        strHTML.Append("<TD>");
                        if (dRow[dCol.ColumnName].ToString().Trim().Length > 0)
                        {
                            // Values are appended as objects without upper-casing, so dates and
                            // names keep their stored form.
                            strHTML.Append(dRow[dCol.ColumnName]);
                        }
                        else
                        {
                            strHTML.Append("&nbsp;");
                        }
                        strHTML.Append("</TD>");
                    }
                }
                strHTML.Append("</TR>");
            }
            strHTML.Append("</TABLE>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Builds the menu of report pages; Value is the lower-case key and the order here is the
        /// display order. A value of P, in any case, gives 31 entries: the prashna introduction
        /// goes second, and prashna, kroora drekana and trisputa dasha are added at the end. Any
        /// other value gives 27. A null value throws on ToUpper.
        /// </summary>
        internal static List<Animal> getOptions(string value)
        {
            List<Animal> Animals = new List<Animal>();
            Animals.Add(new Animal { Name = "Introduction", Value = "introduction" });
            if (value.ToUpper() == "P")
            {
                Animals.Add(new Animal { Name = "PrashnaIntroduction", Value = "prashnaintroduction" });
            }
            Animals.Add(new Animal { Name = "BhavaSputa", Value = "bhavasputa" });
            Animals.Add(new Animal { Name = "GrahaSputa", Value = "grahasputa" });
            Animals.Add(new Animal { Name = "SapthaVarga", Value = "sapthavarga" });
            Animals.Add(new Animal { Name = "GrahaKundali", Value = "grahakundali" });
            Animals.Add(new Animal { Name = "AmshakaKundali", Value = "amshakakundali" });
            Animals.Add(new Animal { Name = "BhavaKundali", Value = "bhavakundali" });
            Animals.Add(new Animal { Name = "DrekanaChakram", Value = "drekanachakram" });
            Animals.Add(new Animal { Name = "HoraChakram", Value = "horachakram" });
            Animals.Add(new Animal { Name = "TrimshamshakaKoshtakam", Value = "trimshamshakakoshtakam" });
            Animals.Add(new Animal { Name = "Dwadashamsha", Value = "dwadashamsha" });
            Animals.Add(new Animal { Name = "AshtakaVargaKoshtaka", Value = "ashtakavargakoshtaka" });
            Animals.Add(new Animal { Name = "AshtakaVarga-1", Value = "ashtakavarga-1" });
            Animals.Add(new Animal { Name = "AshtakaVarga-2", Value = "ashtakavarga-2" });
            Animals.Add(new Animal { Name = "TrikonaShodhane-1", Value = "trikonashodhane-1" });
            Animals.Add(new Animal { Name = "TrikonaShodhane-2", Value = "trikonashodhane-2" });
            Animals.Add(new Animal { Name = "EkadhipatyaShodhane-1", Value = "ekadhipatyashodhane-1" });
            Animals.Add(new Animal { Name = "EkadhipatyaShodhane-2", Value = "ekadhipatyashodhane-2" });
            Animals.Add(new Animal { Name = "KalaChakraDasha", Value = "kalachakradasha" });
            Animals.Add(new Animal { Name = "RashmiGanitha", Value = "rashmiganitha" });
            Animals.Add(new Animal { Name = "GrahaMithratva", Value = "grahamithratva" });
            Animals.Add(new Animal { Name = "BhavaShashtyamsha", Value = "bhavashashtyamsha" });
            Animals.Add(new Animal { Name = "ShadBala", Value = "shadbala" });
            Animals.Add(new Animal { Name = "BhavaBala", Value = "bhavabala" });
            Animals.Add(new Animal { Name = "BhavaDrikbala", Value = "bhavadrikbala" });
            Animals.Add(new Animal { Name = "Dasha", Value = "dasha" });
            Animals.Add(new Animal { Name = "Dasha Sandhi", Value = "dashasan" });
            // The three prashna-only pages come after Dasha Sandhi, so their positions shift if a
            // base entry is added above.
            if (value.ToUpper() == "P")
            {
                Animals.Add(new Animal { Name = "Prashna", Value = "prashna" });
                Animals.Add(new Animal { Name = "KhrooraDrekana", Value = "khrooradrekana" });
                Animals.Add(new Animal { Name = "TrisputaDasha", Value = "trisputadasha" });
            }
            return Animals;
        }
        /// <summary>
        /// Fixed seven-entry menu for the matching report: introduction, the female charts before
        /// the male charts, details and the dasha comparison.
        /// </summary>
        internal static List<Animal> getMatchOptions()
        {
            List<Animal> options = new List<Animal>();
            options.Add(new Animal { Name = "Introduction", Value = "introduction" });
            options.Add(new Animal { Name = "FemaleGrahaKundali", Value = "femalegrahakundali" });
            options.Add(new Animal { Name = "FemaleAmshakaKundali", Value = "femaleamshakakundali" });
            options.Add(new Animal { Name = "MaleGrahaKundali", Value = "malegrahakundali" });
            options.Add(new Animal { Name = "MaleAmshakaKundali", Value = "maleamshakakundali" });
            options.Add(new Animal { Name = "Details", Value = "details" });
            options.Add(new Animal { Name = "DashaComparison", Value = "dashacomparison" });
            return options;
        }
        /// <summary>
        /// Renders a panchanga listing headed by the place name held in DroidModel.placeFields, so
        /// that static field must be set. With a null DataSet, no tables or an empty first table,
        /// only the two heading rows are returned.
        /// </summary>
        public static string getPanchangaHTML(DataSet panDS)
        {
            Hashtable htTitle = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                htTitle.Add("Date", "Date");
                htTitle.Add("Week", "Week");
                htTitle.Add("Sunrise", "Sunrise");
                htTitle.Add("Sunset", "Sunset");
                htTitle.Add("Tithi", "Tithi");
                htTitle.Add("Nak", "Nakshatra");
                htTitle.Add("Yoga", "Yoga");
                htTitle.Add("Karana", "Karana");
                htTitle.Add("Panchanga", "Panchanga");
                htTitle.Add("Shali", "Shalivahana Shaka");
                htTitle.Add("Sam", "Samvathsara");
                htTitle.Add("Rut", "Ruthu");
                htTitle.Add("Souday", "Soura Day");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                htTitle.Add("Date", "ದಿನಾಂಕ");
                htTitle.Add("Week", "ವಾರ");
                htTitle.Add("Sunrise", "ಸೂರ್ಯೋದಯ");
                htTitle.Add("Sunset", "ಸೂರ್ಯಾಸ್ತ");
                htTitle.Add("Tithi", "ತಿಥಿ");
                htTitle.Add("Nak", "ನಕ್ಷತ್ರ");
                htTitle.Add("Yoga", "ಯೋಗ");
                htTitle.Add("Karana", "ಕರಣ");
                htTitle.Add("Panchanga", "ಪಂಚಾಂಗ");
                htTitle.Add("Shali", "ಶಾಲಿವಾಹನಶಕ");
                htTitle.Add("Sam", "ನಾಮ ಸಂವತ್ಸರ");
                htTitle.Add("Rut", "ಋತು");
                htTitle.Add("Souday", "ಸೌರ ದಿನ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                htTitle.Add("Date", "തീയ്യതി");
                htTitle.Add("Week", "ആഴ്ച");
                htTitle.Add("Sunrise", "സൂര്യോദയം");
                htTitle.Add("Sunset", "സൂര്യാസ്തമയം");
                htTitle.Add("Tithi", "തിഥി");
                htTitle.Add("Nak", "നക്ഷത്രം");
                htTitle.Add("Yoga", "യോഗം");
                htTitle.Add("Karana", "കരണം");
                htTitle.Add("Panchanga", "പഞ്ചാം\u200Dഗം");
                htTitle.Add("Shali", "ശാലിവാഹന ശകവര്\u200Dഷം");
                htTitle.Add("Sam", "നാമ സംവത്സരം");
                htTitle.Add("Rut", "ഋതു");
                htTitle.Add("Souday", "സൌര ദിനം");
            }

            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\" height=\"50\"> <TD colspan=9 ALIGN='CENTER' style= font-size:20pt ><B>||श्री उमामहॆश्वरौ प्रसीदताम्||</B></TD></TR>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\" height=\"30\"> <TD colspan=9 ALIGN='CENTER'><B>" + htTitle["Panchanga"].ToString() + " (" + DroidModel.placeFields.placeName + ")</B></TD></TR>");
            string strBgcolor;
            bool isAltRow = false;
            // Checks run left to right, so panDS.Tables is never touched when panDS is null.
            if (panDS != null && panDS.Tables.Count > 0 && panDS.Tables[0].Rows.Count > 0)
            {
                // Nine column headings; the Souday heading sits over the Masa column of the data
                // rows.
                strHTML.Append(
                    "<TR BGCOLOR=\"#FFBE28\" ALIGN=CENTER><B> <TD> " + htTitle["Date"].ToString() +
                    " </TD> <TD>  " + htTitle["Souday"].ToString() +
                    "  </TD> <TD> " + htTitle["Week"].ToString() +
                    " </TD> <TD> " + htTitle["Sunrise"].ToString() +
                    " </TD> <TD> " + htTitle["Sunset"].ToString() +
                    " </TD> <TD> " + htTitle["Tithi"].ToString() +
                    " </TD> <TD>" + htTitle["Nak"].ToString() +
                    " </TD> <TD>" + htTitle["Yoga"].ToString() +
                    " </TD> <TD>" + htTitle["Karana"].ToString() + " </TD></B></TR>");

                string strMonth = string.Empty;
                foreach (DataRow dr in panDS.Tables[0].Rows)
                {
                    // Shading toggles for every data row, even when a group heading is printed
                    // just before it.
                    if (isAltRow) { strBgcolor = "FFDEA2"; isAltRow = false; }
                    else { strBgcolor = "FFF2D9"; isAltRow = true; }

                    // A group heading row is printed whenever MiscOrder differs from the previous
                    // row's, showing the shaka, samvathsara, ayana, ruthu, chandra masa and paksha
                    // of the group's first row. strMonth starts empty, so the first row gets a
                    // heading unless its MiscOrder is empty.
                    if (strMonth != dr["MiscOrder"].ToString())
                    {
                        strHTML.Append(
                           "<TR bgcolor=\"#FFBE28\" height=\"35\"> <TD colspan=9 ALIGN='CENTER' style= font-size:13pt ><B>" +
                           htTitle["Shali"].ToString() + " " + dr["Shaka"] + " " + dr["Samvathsara"] + " " + htTitle["Sam"].ToString() + " "
                           + dr["Ayana"] + " " + dr["Ruthu"] + " " + htTitle["Rut"].ToString() + " " +
                           dr["ChandraMasa"] + " " + dr["Paksha"] + " </B></TD></TR>");
                    }
                    // Cell values are inserted without encoding; nowrap keeps the date, masa and
                    // panchanga names on one line each.
                    strHTML.Append(
                       "<TR bgcolor=\"#" + strBgcolor + "\"> <TD  nowrap=\"nowrap\">" + dr["Date"] + " </TD> <TD nowrap=\"nowrap\">" +
                       dr["Masa"] + "</TD> <TD> " + dr["Week"] + " </TD> <TD> " + dr["Sunrise"] + " </TD> <TD> " +
                       dr["Sunset"] + " </TD> <TD nowrap=\"nowrap\">" + dr["Tithi"] + " </TD> <TD nowrap=\"nowrap\">" +
                       dr["Nak"] + " </TD> <TD nowrap=\"nowrap\">" + dr["Yoga"] + " </TD> <TD nowrap=\"nowrap\">" + dr[
                           "Karana"] + " </TD>");
                    // MiscOrder is remembered only after the row is written, so the comparison
                    // above always looks at the previous row.
                    strMonth = dr["MiscOrder"].ToString();
                }
                strHTML.Append("</TABLE>");
            }
            return strHTML.ToString();
        }

        /// <summary>
        /// Shows only the Remedy text of the first row in a one-cell table. The table needs at
        /// least one row, or Rows[0] throws IndexOutOfRangeException.
        /// </summary>
        internal static string getDashaSandhiHTML(DataTable dataTable)
        {
            StringBuilder strHTML = new StringBuilder();
            strHTML.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            strHTML.Append("<TABLE BORDER=2>");
            strHTML.Append("<TR bgcolor=\"#FFBE28\" height=\"50\"> <TD>" + dataTable.Rows[0]["Remedy"].ToString() + "</TD></TR>");
            strHTML.Append("</TABLE>");

            return strHTML.ToString();
        }
    }    
}
