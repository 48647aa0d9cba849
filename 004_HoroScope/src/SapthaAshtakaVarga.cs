using System;
using HoroScope.Model;

namespace HoroScope
{
    /// <summary>
    /// Divisional signs (saptha varga) and Parashari ashtakavarga of one chart. plnt holds 1-9
    /// Ravi..Kethu, 10 Lagna and 11 Mandi in sidereal degrees.
    /// </summary>
    internal class SapthaAshtakaVarga
    {
        /// <summary>
        /// [row, graha 1..11]: 1 rashi, 2 drekana, 3 sapthamsha, 4 navamsha, 6 dwadashamsha and
        /// 10 bhava chart (signs 1..12); 5 trimshamsha lord 1 Kuja, 2 Shani, 3 Guru, 4 Budha,
        /// 5 Shukra; 7 hora 1 odd sign Ravi, 2 odd Chandra, 3 even Chandra, 4 even Ravi.
        /// </summary>
        internal int[,] varga = new int[11, 12];
        /// <summary>
        /// [graha 1..7, sign 1..12] benefic points; samudayaAshtaka sums them per sign (337 in all).
        /// </summary>
        internal int[,] ashtaka = new int[8, 13];
        internal int[] samudayaAshtaka = new int[13];

        /// <summary>
        /// Benefic houses (hex digits, c = 12) counted from Ravi..Shani and the Lagna, for each
        /// graha Ravi..Shani.
        /// </summary>
        private static readonly string[,] bindu = {
            { "124789ab", "36ab", "124789ab", "3569abc", "569b", "67c", "124789ab", "346abc" },
            { "3678ab", "1367ab", "23569ab", "134578ab", "1478abc", "34579ab", "356b", "36ab" },
            { "356ab", "36b", "12478ab", "356b", "6abc", "68bc", "14789ab", "136ab" },
            { "569bc", "2468ab", "124789ab", "13569abc", "68bc", "1234589b", "124789ab", "12468ab" },
            { "1234789ab", "2579b", "12478ab", "124569ab", "123478ab", "2569ab", "356c", "1245679ab" },
            { "8bc", "1234589bc", "3569bc", "3569b", "589ab", "1234589ab", "34589ab", "1234589b" },
            { "12478ab", "36b", "356abc", "689abc", "56bc", "6bc", "356b", "1346ab" } };

        internal void sapthaVarga(double[] plnt, Bhava bhava)
        {
            int lagna = rashi(plnt[10]);
            for (int g = 1; g <= 11; g++)
            {
                int s = rashi(plnt[g]);
                double d = plnt[g] - 30 * Math.Floor(plnt[g] / 30);
                bool odd = s % 2 == 1;
                varga[1, g] = s;
                varga[2, g] = add(s, 4 * (int)(d / 10));
                varga[3, g] = add(odd ? s : s + 6, (int)(d * 7 / 30));
                // Nine navamshas a sign, run on from Mesha: movable signs start at themselves, fixed at the 9th, dual at the 5th.
                varga[4, g] = add(1, (s - 1) * 9 + (int)(d * 3 / 10));
                varga[5, g] = odd ? (d < 5 ? 1 : d < 10 ? 2 : d < 18 ? 3 : d < 25 ? 4 : 5)
                    : (d < 5 ? 5 : d < 12 ? 4 : d < 20 ? 3 : d < 25 ? 2 : 1);
                varga[6, g] = add(s, (int)(d / 2.5));
                varga[7, g] = (odd ? 1 : 3) + (d < 15 ? 0 : 1);
                // Bhava chart: the house holding the graha, counted on from the lagna's sign.
                for (int h = 0; h < 12; h++)
                {
                    double start = bhava.bhavaAdi[h];
                    if (norm(plnt[g] - start) < norm(bhava.bhavaAdi[(h + 1) % 12] - start))
                    {
                        varga[10, g] = add(lagna, h);
                        break;
                    }
                }
            }
        }

        internal void ashtakCalc(double[] plnt, Bhava bhava)
        {
            for (int g = 1; g <= 7; g++)
            {
                for (int from = 0; from < 8; from++)
                {
                    int s = rashi(plnt[from < 7 ? from + 1 : 10]);
                    foreach (char c in bindu[g - 1, from])
                    {
                        int sign = add(s, Convert.ToInt32(c.ToString(), 16) - 1);
                        ashtaka[g, sign]++;
                        samudayaAshtaka[sign]++;
                    }
                }
            }
        }

        private static int rashi(double l)
        {
            return add(1, (int)Math.Floor(l / 30));
        }

        /// <summary>
        /// Sign n places on from sign s, in 1..12.
        /// </summary>
        private static int add(int s, int n)
        {
            return ((s - 1 + n) % 12 + 12) % 12 + 1;
        }

        private static double norm(double a)
        {
            return a - 360 * Math.Floor(a / 360);
        }
    }
}
