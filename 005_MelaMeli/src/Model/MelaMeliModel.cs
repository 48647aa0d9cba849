/*
 * Holds seven internal fields and no logic; the empty constructor leaves each field at its default
 * value until other code sets it.
 */
using System;

namespace MelaMeli.Model
{
    class MelaMeliModel
    {
        internal HoroScope.PersonHoro personHoro;
        internal string rashiName;
        internal string nakName;
        internal int padaNo;
        internal DateTime dob;
        internal int nakNo;
        internal int rashiNo;

        public MelaMeliModel()
        {

        }
    }
}
