/*
 * Static TripleDES-ECB string cipher keyed by the MD5 hash of its own fixed string, separate from
 * DesCipher's key. App calls Decrypt to recover the constants it compares against, such as the
 * trial flag and the port status code.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace belbenor
{
    public static class StringCipher
    {
        public static byte[] ToUtf8Bytes(string str)
        {
            return System.Text.Encoding.UTF8.GetBytes(str);
        }

        /// <summary>
        /// Returns Base64 ciphertext of the UTF-8 bytes; empty or whitespace input returns an empty
        /// string, and null throws at Trim.
        /// </summary>
        public static string Encrypt(string str)
        {
            string skey = "YOUR_STRING_KEY";
            if (str.Trim() == "")
            {
                return "";
            }
            string result = null;
            byte[] key = ToUtf8Bytes(skey); 
            try
            {

                byte[] byt = ToUtf8Bytes(str);
                byte[] key2 = null;
                MD5CryptoServiceProvider m_md = new MD5CryptoServiceProvider();
                key2 = m_md.ComputeHash(key);
                m_md = null;
                TripleDESCryptoServiceProvider m_des = new TripleDESCryptoServiceProvider();
                // With a 16-byte MD5 key in ECB mode, the same input always produces the same
                // Base64 output.
                m_des.Key = key2;
                m_des.Mode = CipherMode.ECB;
                result = Convert.ToBase64String(m_des.CreateEncryptor().TransformFinalBlock(byt, 0, byt.Length));
            }
            catch (Exception ex)
            {
                string mess = ex.Message;
                throw;
            }
            return result;

        }

        /// <summary>
        /// Inverts Encrypt; malformed Base64 or a key mismatch throws, and the exception is
        /// rethrown unchanged.
        /// </summary>
        public static string Decrypt(string str)
        {
            string skey = "YOUR_STRING_KEY";
            if (str.Trim() == "")
            {
                return "";
            }
            string result = null;
            byte[] byt = null;
            byte[] key = ToUtf8Bytes(skey); 
            try
            {
                byt = Convert.FromBase64String(str);
                byte[] key2 = null;
                MD5CryptoServiceProvider m_md = new MD5CryptoServiceProvider();
                key2 = m_md.ComputeHash(key);
                m_md = null;
                TripleDESCryptoServiceProvider m_des = new TripleDESCryptoServiceProvider();
                m_des.Key = key2;
                m_des.Mode = CipherMode.ECB;
                // The result is read as UTF-8 to match the bytes Encrypt produced.
                result = System.Text.Encoding.UTF8.GetString(m_des.CreateDecryptor().TransformFinalBlock(byt, 0, byt.Length));
            }
            catch (Exception ex)
            {
                string mess = ex.Message;
                throw;
            }
            return result;

        }
    }
}
