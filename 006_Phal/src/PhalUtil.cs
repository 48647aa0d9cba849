using System;

namespace Phal
{
    class PhalUtil
    {
        /* dwadasha Bhava is the 12 bhava */
        /* We create an array of bhavas as it easier to index the bhava from 1 instead of zero*/
        internal int[] getDwadashaBhava(int[,] varga)
        {
            // Index 0 is never set and stays 0; bhavas occupy indices 1..12.
            int[] dwadashaBhava = new int[13];
            for (int bhav = 0; bhav <= Bhava.DWADHASHA; bhav++)
            {
                // Wraps into 1..12: a remainder of 0 becomes 12 below. Example: varga[1,10]=11
                // gives 11,12,1,...,10 for bhavas 1..12. The loop always starts at varga[1,10]
                // itself, since bhav begins at 0.
                int tmpBhava = (varga[1, 10] + bhav) % 12;
                if (tmpBhava == 0)
                    tmpBhava = 12;
                dwadashaBhava[bhav + 1] = tmpBhava;
            }
            return dwadashaBhava;
        }

        /* Search Valuie in a separated list */
        internal static bool searchInString(string stringList, string valueToBeSrchd, char separator)
        {
            bool found = false;
            foreach (string value in stringList.Split(separator))
            {
                // Matches whole items with exact, case-sensitive comparison; surrounding spaces
                // are kept, so " b" does not match "b".
                if (value == valueToBeSrchd)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /* Default search value in comma separated list */
        internal static bool searchInString(string stringList, string valueToBeSrchd)
        {
            // The comma is the default separator.
            return searchInString(stringList, valueToBeSrchd, ',');
        }
    }
}
