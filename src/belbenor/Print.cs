/*
 * Performs the same TripleDES-ECB and Base64 scheme as DesCipher, but with a key taken from
 * AppState.myname at each call. GetDogCode uses Toming to decrypt the record read from the dongle,
 * so that record has to have been encrypted with the same myname value.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace belbenor
{
    class Print
    {
        public byte[] getbyte(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        /// <summary>
        /// Encrypts with the MD5 hash of AppState.myname as the 3DES key and returns Base64;
        /// whitespace-only input gives an empty string.
        /// </summary>
        public string Tome(string tmpstr)
        {
            string skey = global::App.Trading.AppState.myname; ;
            if (tmpstr.Trim() == "")
            {
                return "";
            }
            string result = null;
            // The key bytes are taken before the try block, so a null myname throws
            // ArgumentNullException here.
            byte[] key = getbyte(skey); 
            try
            {

                byte[] byt = getbyte(tmpstr);
                byte[] key2 = null;
                MD5CryptoServiceProvider m_md = new MD5CryptoServiceProvider();
                key2 = m_md.ComputeHash(key);
                m_md = null;
                TripleDESCryptoServiceProvider m_des = new TripleDESCryptoServiceProvider();
                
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
        /// Decrypts Base64 text made by Tome with the same myname; a different myname or malformed
        /// input throws.
        /// </summary>
        public string Toming(string tmpstr)
        {
            string skey = global::App.Trading.AppState.myname; ;
            if (tmpstr.Trim() == "")
            {
                return "";
            }
            string result = null;
            byte[] byt = null;
            byte[] key = getbyte(skey); 
            try
            {
                byt = Convert.FromBase64String(tmpstr);
                byte[] key2 = null;
                MD5CryptoServiceProvider m_md = new MD5CryptoServiceProvider();
                key2 = m_md.ComputeHash(key);
                m_md = null;
                TripleDESCryptoServiceProvider m_des = new TripleDESCryptoServiceProvider();
                m_des.Key = key2;
                m_des.Mode = CipherMode.ECB;

                // The plaintext is decoded as UTF-8, matching the encoding Tome uses for its
                // input.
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
