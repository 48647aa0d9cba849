/*
 * Takes the reference from the caller instead of deriving it: SerialKey hashes the uppercased
 * Reference with AppName and Password and returns the first 20 Base64 characters uppercased.
 * FormatSerialKey splits that key into four groups of five, joined by a separator, as
 * Service1.GetData does with a dash.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Planet.speed
{
	internal class PlanetSpeedGen:PlanetSpeed
	{
		public override string Reference
		{
			set
			{
				if (value.Length >= 6 & value.Length <= 20)
				{
					_CustRef=value;
				}
				else
				{
					throw new Exception("Reference cannot be less than 6 or more than 20 characters");
				}
			}
		}
		/// <summary>
		/// Reference must be set before reading, or _CustRef is null and ToUpper throws
		/// NullReferenceException. Reading also stores the uppercased reference back into _CustRef.
		/// </summary>
		public override string SerialKey
		{
			get
			{
                HashAlgorithm hashAlgo;
                byte[] hash = null;
                UnicodeEncoding encoder = new UnicodeEncoding();

                string plainString = null;
                switch (this._HashAlgorithm)
                {
                    case HashAlgorithms.MD5:
                        hashAlgo = new MD5CryptoServiceProvider();
                        break;
                    case HashAlgorithms.SHA1:
                        hashAlgo = new SHA1CryptoServiceProvider();
                        break;
                    case HashAlgorithms.SHA256:
                        hashAlgo = new SHA256Managed();
                        break;
                    case HashAlgorithms.SHA384:
                        hashAlgo = new SHA384Managed();
                        break;
                    case HashAlgorithms.SHA512:
                        hashAlgo = new SHA512Managed();
                        break;
                    default:
                        hashAlgo = new MD5CryptoServiceProvider();
                        break;
                }

                this._CustRef = this._CustRef.ToUpper();

                plainString = _CustRef + this._AppName + this._Password;
                hash = hashAlgo.ComputeHash(encoder.GetBytes(plainString));

                _SerialKey = Convert.ToBase64String(hash);
                if (_SerialKey.Trim().Length > 20)
                    _SerialKey = _SerialKey.Substring(0, 20);

                return this._SerialKey.ToUpper();
			}
		}
		/// <summary>
		/// Each Substring call reads SerialKey again, recomputing the hash four times from the same
		/// inputs. Example: key ABCDEFGHIJKLMNOPQRST with "-" gives ABCDE-FGHIJ-KLMNO-PQRST.
		/// </summary>
		public string FormatSerialKey(string Separator)
		{
			string[] strSerials = new string[4];

			strSerials[0] = this.SerialKey.Substring(0,5) + Separator;
			strSerials[1] = this.SerialKey.Substring(5,5) + Separator;
			strSerials[2] = this.SerialKey.Substring(10,5) + Separator;
			strSerials[3] = this.SerialKey.Substring(15,5);


			return strSerials[0] + strSerials[1] + strSerials[2] +strSerials[3];
		}
	}
}
