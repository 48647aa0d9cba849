/*
 * Derives a serial key by hashing twice, with a selectable algorithm, over UTF-16 bytes of the
 * inputs. GenerateCodes first hashes AppName, Password and DiskSerial into a reference, then
 * hashes that reference with AppName and Password again into the key. Each result is Base64, cut
 * to 20 characters and uppercased. Inputs go in only through write-only setters and come out only
 * through SerialKey.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Planet.speed
{
	internal class PlanetSpeed
	{
		public enum HashAlgorithms
		{
			MD5 = 0,
			SHA1 = 1,
			SHA256 = 2,
			SHA384 = 3,
			SHA512 = 4
		}
		protected string _AppName;
		protected string _Password;
		protected HashAlgorithms _HashAlgorithm;
		protected string _DiskSerial;
		protected string _CustRef;
		protected string _SerialKey;

		protected int _CustRefLength;

		public PlanetSpeed()
		{
			_DiskSerial = "";
			// Caps the generated reference at 20 characters, the same upper bound the Reference
			// setter allows.
			_CustRefLength =20;
		}
		public string AppName
		{
			set
			{
				_AppName=value;
			}
		}
		public string Password	
		{
			set
			{
				_Password=value;
			}
		}
		public HashAlgorithms HashAlgorithm
		{
			set
			{
				_HashAlgorithm=value;
			}
		}
		public virtual string Reference
		{
			set
			{
				// The non-short-circuit & evaluates both sides; lengths 6 to 20 pass and any other
				// length throws.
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
		public virtual string SerialKey
		{
			get
			{
				// Each read regenerates both values, overwriting any reference set through
				// Reference.
				this.GenerateCodes();
				return _SerialKey;
			}
		}

		protected void GenerateCodes()
		{
			HashAlgorithm hashAlgo;
			byte[] hash=null;
			UnicodeEncoding encoder = new UnicodeEncoding();

			string plainString=null;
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
				// Any enum value outside the five named ones falls back to MD5.
				default:
					hashAlgo = new MD5CryptoServiceProvider();
					break;
			}
			plainString = _AppName + _Password + _DiskSerial;
	        hash = hashAlgo.ComputeHash(encoder.GetBytes(plainString));

			// An MD5 hash is 16 bytes, giving 24 Base64 characters ending in ==, so the cut to 20
			// drops the padding; every listed algorithm yields at least 24 characters.
			_CustRef = Convert.ToBase64String(hash);
			if (_CustRef.Trim().Length > this._CustRefLength)
				_CustRef = _CustRef.Substring(0, this._CustRefLength);
        _CustRef = _CustRef.ToUpper();

			Array.Clear(hash,0,hash.Length);

			plainString = _CustRef + this._AppName + this._Password;
			hash = hashAlgo.ComputeHash(encoder.GetBytes(plainString));

			_SerialKey= Convert.ToBase64String(hash);
			if (_SerialKey.Trim().Length >20)
				_SerialKey= _SerialKey.Substring(0, 20);

			this._SerialKey = this._SerialKey.ToUpper();
		}
		
	}

}
