using System.Security.Cryptography;
using Planet.speed;
using HoroScope;

namespace DroidBL
{
    class Service1
    {
        #region IService1 Members

        /// <summary>
        /// Returns the expected key as four dash-separated groups of five upper-case characters.
        /// reference must be 6 to 20 characters or this throws.
        /// </summary>
        internal string GetData(string masking, string reference,string custId,string proCode)
        {
            
            PlanetSpeedGen ps = new PlanetSpeedGen();
            ps.AppName = masking;
            // the reference is to be obtained from the client
            ps.Reference = reference;
            // Joined with no separator, so only the combined string affects the key.
            ps.Password = custId+ proCode;
            ps.HashAlgorithm = PlanetSpeed.HashAlgorithms.MD5;

            //with dashes added for readbility

            string formattedKey = ps.FormatSerialKey("-");
            return formattedKey;
        }

        #endregion
    }
}
