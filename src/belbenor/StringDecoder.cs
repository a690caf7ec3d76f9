/*
 * Turns text into Base64 Triple DES ciphertext and back in ECB mode, with a key made by hashing a
 * fixed string with MD5; both methods build the key the same way, so they must change together or
 * earlier ciphertext stops decrypting.
 */
using System;
using System.Security.Cryptography;//先引用需要的类库
using System.Text;//先引用需要的类库


namespace belbenor
{
	/// <summary>
	/// 数加密解密类
	/// </summary>
	public class StringDecoder
	{
        public byte[] getbyte(string str)
        {
            return System.Text.Encoding.UTF8.GetBytes(str);
        }
		public string EncryptText(string tmpstr)
		{
            string key = "rpt";

			// Only the blank test trims: blank or whitespace-only input returns an empty string,
			// null throws at Trim, and other input keeps its spaces.
			if (tmpstr.Trim() == "")
			{
				return "";
			}
			string retstr = null;

            byte[] bytKey = getbyte(key);
	 		try
			{
				//将字符串转换为byte型数组
				byte[] inputByteArray = getbyte(tmpstr);

				//生成密匙
				byte[] MD5Key=null;     //对key进行哈希运算 
				MD5 md5 = new MD5CryptoServiceProvider();
				// MD5 yields 16 bytes, which TripleDES takes as a two-part key; with the default
				// PKCS7 padding a 5-byte input becomes one 8-byte block, giving 12 Base64
				// characters.
				MD5Key = md5.ComputeHash(bytKey);
                md5 = null;

				TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
				des.Key = MD5Key;
                des.Mode = CipherMode.ECB;

				retstr = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(inputByteArray, 0, inputByteArray.Length));
			}
			catch(System.Exception ex)
			{
				string newpas = ex.Message;
				throw;
			}
		
			return retstr;

		}
		public string DecryptText(string tmpstr)
		{
            
            string key = "rpt";

			if (tmpstr.Trim() == "")
			{
				return "";
			}
			string retstr = null;
			byte[] inputByteArray = null;

            byte[] bytKey = getbyte(key);

			try
			{
                // Invalid Base64 throws FormatException here, and the catch rethrows it to the
                // caller unchanged.
                inputByteArray = Convert.FromBase64String(tmpstr);//把经过base64编码的string转为byte[]

                //生成密匙
                byte[] MD5Key=null;     //对key进行哈希运算 
                MD5 md5 = new MD5CryptoServiceProvider();
                MD5Key = md5.ComputeHash(bytKey);
                md5 = null;

                TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
                des.Key = MD5Key;
                des.Mode = CipherMode.ECB;

				retstr = Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(inputByteArray, 0, inputByteArray.Length));
			}
			catch (System.Exception ex)
			{
				string newpas = ex.Message;
				throw;
			}

			return retstr;
		}


    }
}
