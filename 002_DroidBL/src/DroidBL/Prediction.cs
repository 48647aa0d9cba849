using System;
using System.Text;
using System.Data;
using HoroScope;
using HoroScope.Model;
using PrashnaMarga;
using Phal;
using ShadBalas;
using System.Security.Cryptography;
using System.IO;

namespace DroidBL
{
    /// <summary>
    /// Symmetric encryption and decryption of the licence fields.
    /// </summary>
    class Prediction
    {
        /// <summary>
        /// Returns Base64 text. The key and IV both come from sharedSecret plus a fixed suffix and
        /// the class salt, so the same input always gives the same output.
        /// </summary>
        internal string getPlanetVakra(string plainText, string sharedSecret)
        {
            #region Vakra
            sharedSecret += "SUFFIX_SECRET_PLACEHOLDER";
            string outStr = null;                       // Encrypted string to return
            RijndaelManaged aesAlg = null;              // RijndaelManaged object used to encrypt the data.
            try
            {
                // generate the key from the shared secret and the salt
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(sharedSecret, _salt);
                // Create a RijndaelManaged object
                aesAlg = new RijndaelManaged();
                // The key is taken first and the IV next from the same derivation stream. With
                // default sizes this is 32 bytes, then 16. getPlanetSama must keep this order or
                // decryption fails.
                aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);
                aesAlg.IV = key.GetBytes(aesAlg.BlockSize / 8);


                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {

                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }

                    }
                    // Read only after the CryptoStream is disposed, since disposal writes the
                    // final padded block.
                    outStr = Convert.ToBase64String(msEncrypt.ToArray());
                }

            }
            finally
            {
                // Clear the RijndaelManaged object.
                if (aesAlg != null)
                    aesAlg.Clear();
            }
            #endregion
            // Return the encrypted bytes from the memory stream.
            return outStr;
        }

        /// <summary>
        /// Reverses getPlanetSama's counterpart and must use the same secret. Invalid Base64 or a
        /// wrong secret throws instead of returning null.
        /// </summary>
        internal string getPlanetSama(string cipherText, string sharedSecret)
        {
            #region Sama
            sharedSecret += "SUFFIX_SECRET_PLACEHOLDER";
            // Declare the RijndaelManaged object used to decrypt the data.
            RijndaelManaged aesAlg = null;

            // Declare the string used to hold the decrypted text.
            string plaintext = null;

            try
            {
                // generate the key from the shared secret and the salt
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(sharedSecret, _salt);

                // Create a RijndaelManaged object
                aesAlg = new RijndaelManaged();
                aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);
                aesAlg.IV = key.GetBytes(aesAlg.BlockSize / 8);

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                byte[] fromEncrypt = Convert.FromBase64String(cipherText);
                using (MemoryStream msDecrypt = new MemoryStream(fromEncrypt))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {

                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {

                            //Read the decrypted bytes from the decrypting stream
                            //and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();
                        }

                    }
                }

            }
            finally
            {
                // Clear the RijndaelManaged object.
                if (aesAlg != null)
                    aesAlg.Clear();
            }
            #endregion
            return plaintext;
        }
        /// <summary>
        /// Shared by both methods. Changing it makes every existing licence file unreadable.
        /// </summary>
        private static byte[] _salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

    }
}
