using System;
using System.Text;
using System.Security.Cryptography;

namespace Syvetix.StandAloneFiler
{
	internal class GoWebUtils
	{
		public static string EncryptMessage(string message, string password) 
		{
			UTF8Encoding UTF8 = new UTF8Encoding();
			
			/* Compute the hash of the password field */
			MD5CryptoServiceProvider MD5Provider = new MD5CryptoServiceProvider();
			byte[] hash = MD5Provider.ComputeHash(UTF8.GetBytes(password));

			byte[] Key = new byte[24];

			Buffer.BlockCopy(hash, 0, Key, 0, 16);
			Buffer.BlockCopy(hash, 0, Key, 16, 8);
			
			/* Create the triple DES provider */
			TripleDESCryptoServiceProvider TripleDES = new TripleDESCryptoServiceProvider();
			TripleDES.KeySize = 192;
			TripleDES.Key = Key;
			TripleDES.Mode = CipherMode.ECB;
			TripleDES.Padding = PaddingMode.PKCS7;
			
			/* Encrypt */
			byte[] tempstr = UTF8.GetBytes(message);
			byte[] encText;

			try 
			{
				ICryptoTransform encryptor = TripleDES.CreateEncryptor();
				encText = encryptor.TransformFinalBlock(tempstr, 0, tempstr.Length);
			} 
			finally 
			{ 
				/* Make sure that sensitive buffers are cleared before leaving block */
				TripleDES.Clear(); 
				MD5Provider.Clear();
			}

			return Convert.ToBase64String(encText);
		}

		public static string DecryptMessage(string message, string password)
		{
			message = message.Replace(' ', '+');

			UTF8Encoding UTF8 = new UTF8Encoding();
			
			/* Compute the hash of the password field */
			MD5CryptoServiceProvider MD5Provider = new MD5CryptoServiceProvider();
			byte[] hash = MD5Provider.ComputeHash(UTF8.GetBytes(password));
			
			byte[] Key = new byte[24];
				
			Buffer.BlockCopy(hash, 0, Key, 0, 16);
			Buffer.BlockCopy(hash, 0, Key, 16, 8);
			
			/* Create the triple DES provider */
			TripleDESCryptoServiceProvider TripleDES = new TripleDESCryptoServiceProvider();
			TripleDES.KeySize = 192;
			TripleDES.Key = Key;
			TripleDES.Mode = CipherMode.ECB;
			TripleDES.Padding = PaddingMode.PKCS7;

			/* Decrypt */
			byte[] tempstr = Convert.FromBase64String(message);
			byte[] decText;

			try 
			{
				ICryptoTransform decryptor = TripleDES.CreateDecryptor();
				decText = decryptor.TransformFinalBlock(tempstr, 0, tempstr.Length);
			} 
			finally 
			{ 
				/* Make sure that sensitive buffers are cleared before leaving block */
				TripleDES.Clear(); 
				MD5Provider.Clear();
			}

			return UTF8.GetString(decText);
		}
	}
}
