/*
 * Reads license data from a SoftKeyPWD hardware dongle and turns it into a user name or an ID
 * check. GetDogCode is the shared reader: it reads a length header and then an encrypted record
 * from the dongle, decrypts it with Print, and splits it into fields. getusername2 and
 * getusername2Bak scan dongle ports, match field 1 against a letter picked from
 * AppState.SoftTitle, and store the user name in AppState.softuser.mc. dogIdIsSame2 compares field
 * 2 with the dongle's hardware ID. Every public method replaces the shared static dog instance
 * before it uses it.
 */
using System;
using System.Text;

namespace belbenor
{
    using System;
    using System.Data;
    using System.Text;
    using global::App.Trading;
    using sndntdkj;


    public static class App
    {
        #region
        /// <summary>
        /// Receives the device path that dogIdIsSame2 gets from FindPort, and keeps the last one
        /// found between calls.
        /// </summary>
        private static string dogpath = string.Empty;
        private static char[] ch = new char[] { '|' };
        /// <summary>
        /// Shared dongle handle; each public method assigns a new SoftKeyPWD here, so a nested
        /// GetDogCode call replaces the caller's instance too.
        /// </summary>
        private static SoftKeyPWD dog;
        /// <summary>
        /// Returns one field of the dongle record at path dp: lx 1, 2 or 3 selects field index 0, 1
        /// or 2, and any other lx returns the whole decrypted record; jm re-encrypts the result
        /// with DesCipher. Returns an empty string if dp is empty, a read fails, or decryption
        /// yields nothing.
        /// </summary>
        public static string GetDogCode(int lx, bool jm,string dp)
        {

            string dogCode =string.Empty;
            dog = new SoftKeyPWD();
            if(string.IsNullOrEmpty(dp))
            {
                return dogCode;
            }

            // The record begins with a 3-character length header, so only 3 bytes are read first.
            short ReadOpCodeEx_2 = 3;
            //定义读写缓冲区
            byte[] buftemp = new byte[ReadOpCodeEx_2];

            //YReadEx: 读取加密锁(对每一字节按用户自定义提供的密码己方式进行解密然后，返回解密数据在缓冲区).
            int intRet_2 = dog.YReadEx(buftemp, 0, ReadOpCodeEx_2, "DONGLE_USER_KEY", "DONGLE_PASS_KEY", dp);

            if (intRet_2 != 0)
            {
                return dogCode;
            }

            int j_int = BitConverter.ToInt16(buftemp, 0);
            // The header bytes are read as text and parsed as a number, for example "045" becomes
            // 45; a non-numeric header makes Convert.ToInt16 throw.
            string j_temp = Encoding.Default.GetString(buftemp);
            string ap = "";
            short i = Convert.ToInt16(j_temp);
            // Reads i characters from offset 0, which includes the 3-character header, so the
            // payload is i-3 characters long starting at index 3; for i = 45 that is 42 characters
            // passed to Toming.
            if (dog.YReadString(ref ap, 0, i, "DONGLE_USER_KEY", "DONGLE_PASS_KEY", dp) == 0)
            {
                Print prt = new Print();
                dogCode = prt.Toming(ap.TrimEnd().ToString().Substring(3, i-3)); 
            }
            if (string.IsNullOrEmpty(dogCode))
            {
                return String.Empty;
            }
            // A record with fewer fields than lx asks for throws IndexOutOfRangeException on the
            // index below.
            string[] users = dogCode.Split(AppState.ch);
            if (lx == 1)
            {
                dogCode = users[0].ToString();
                // Field 0 equal to one fixed decrypted value is replaced by another fixed value
                // before it is returned.
                if (dogCode==StringCipher.Decrypt("r/yeU9NEDlg="))
                {
                    dogCode = StringCipher.Decrypt("rTrhRtvyVJo=");
                }
            }
            else if (lx == 2)
            {
                dogCode = users[1].ToString();
            }
            else if (lx == 3)
            {
                dogCode = users[2].ToString();
            }
            if (jm)
            {
                DesCipher prt = new DesCipher();
                dogCode = prt.Encrypt(dogCode);
            }

            return dogCode;
        }
        /// <summary>
        /// Sets AppState.softuser.mc and returns a status: 0 in trial mode, 8 when a dongle name
        /// was taken, 1 when no port gave a name, and 2 when the last name decrypted to empty.
        /// Statuses 0, 1 and 2 store the decoded default s1.
        /// </summary>
        public static int getusername2()
        {
            
            StringDecoder db = new StringDecoder();
            DesCipher dd = new DesCipher();
            dog = new SoftKeyPWD();

            string s1 = "";
            s1 = "8EMvfO+DV3/o8Es1mKEN7PQH4E5FuKEfitp/rUkQaYWZGU2DlTkXiJVnT/cbQaj/GVvdaQxF5g4=";
            s1 = "tSz/z+eH/QchJEAA2/4x2zVF1HeKe72M064MQWs9uOlMsH7t9+gb8Q==";
            if (AppState.IsTrial == Convert.ToInt16(StringCipher.Decrypt("f6GWqlISErk=")))
            {
                AppState.softuser.mc = db.DecryptText(s1);
                return 0;
            }
            string markstr = "";

            // The first matching title substring wins, so the order of these checks decides
            // markstr when a title holds more than one.
            if (AppState.SoftTitle.IndexOf(db.DecryptText("zdUnmPuj/8Rvja4w12e8Mg==")) >= 0)
            {
                markstr = "I";
            }
            else if (AppState.SoftTitle.IndexOf(db.DecryptText("Yvww4b0dWBydE+5A0sE3sw==")) >= 0)
            {
                markstr = "H";
            }
            else if (AppState.SoftTitle.IndexOf(db.DecryptText("p/tsJJ+zL0We+OdR7197Tw==")) >= 0)
            {
                markstr = "G";
            }
            else if (AppState.SoftTitle.IndexOf(db.DecryptText("/UGM7fVYyYU=")) >= 0)
            {
                markstr = "F";
            }
            else if (AppState.SoftTitle.IndexOf(db.DecryptText("Yvww4b0dWBwUsiIIeWjTLw==")) >= 0)
            {
                markstr = "E";
            }

            else if (AppState.SoftTitle.IndexOf(db.DecryptText("6qo5442dQQGvOwzFBkgWlg==")) >= 0)
            {
                markstr = "D";
            }

            else if (AppState.SoftTitle.IndexOf(db.DecryptText("b5QC3kjiVCk=")) >= 0)
            {
                markstr = "C";
            }

            else if (AppState.SoftTitle.IndexOf(db.DecryptText("kL50Jf3D7Vg=")) >= 0)
            {
                markstr = "B";
            }

            else if (AppState.SoftTitle.IndexOf(db.DecryptText("KGFf++L2Fvo=")) >= 0)
            {
                markstr = "A";
            }
            else if (AppState.SoftTitle.IndexOf(db.DecryptText("J/5/mbT4xCo=")) >= 0)
            {
                markstr = "J";
            }

            string realname = string.Empty;
            // Probes ports 0 to 254; realname keeps the field-1 value from the last port that
            // answered, and that value is used after the loop.
            for (int i = 0; i < 255; i++)
            {
                string ddd = string.Empty;
                int j = dog.FindPort(i, ref ddd);
                if (j == 0)
                {
                    // Field 1 comes back DES-encrypted because jm is true, so it is decrypted
                    // before it is compared with markstr.
                    realname = GetDogCode(1, true, ddd);
                    if (!string.IsNullOrEmpty(markstr) && !string.IsNullOrEmpty(realname))
                    {

                        // On a match, field index 2 (lx 3) supplies the user name and the scan
                        // stops. With an empty markstr this never runs, so every port is probed.
                        if (dd.Decrypt(realname) == markstr)
                        {
                            realname = GetDogCode(3, true, ddd);
                            AppState.softuser.mc = dd.Decrypt(realname);
                            return 8;
                        }
                    }

                }
            }

            // An empty realname means no port answered or the last one gave no field 1. A name
            // that decrypts to empty falls back to s1 with status 2.
            if (string.IsNullOrEmpty(realname))
            {
                AppState.softuser.mc = db.DecryptText(s1);
                return 1;
            }
            else if (string.IsNullOrEmpty(dd.Decrypt(realname)))
            {
                AppState.softuser.mc = db.DecryptText(s1);
                return 2;
            }
            else
            {
                // No port matched markstr, so the decrypted field 1 of the last answering port is
                // used as the name.
                s1 = realname;
                AppState.softuser.mc = dd.Decrypt(s1);
                return 8;
            }

        }
        /// <summary>
        /// Same steps and return codes as getusername2, using the first encoded default for s1.
        /// </summary>
        public static int getusername2Bak()
        {
            StringDecoder db = new StringDecoder();
            DesCipher dd = new DesCipher();
            dog = new SoftKeyPWD();
            string s1 = "";
            s1 = "8EMvfO+DV3/o8Es1mKEN7PQH4E5FuKEfitp/rUkQaYWZGU2DlTkXiJVnT/cbQaj/GVvdaQxF5g4=";
            if (AppState.IsTrial == Convert.ToInt16(StringCipher.Decrypt("f6GWqlISErk=")))
            {
                AppState.softuser.mc = db.DecryptText(s1);
                return 0;
            }
            string markstr = "";

            if (AppState.SoftTitle.IndexOf(db.DecryptText("zdUnmPuj/8Rvja4w12e8Mg==")) >= 0)
            {
                markstr = "I";
            }
            else if (AppState.SoftTitle.IndexOf(db.DecryptText("Yvww4b0dWBydE+5A0sE3sw==")) >= 0)
            {
                markstr = "H";
            }
            else if (AppState.SoftTitle.IndexOf(db.DecryptText("p/tsJJ+zL0We+OdR7197Tw==")) >= 0)
            {
                markstr = "G";
            }
            else if (AppState.SoftTitle.IndexOf(db.DecryptText("/UGM7fVYyYU=")) >= 0)
            {
                markstr = "F";
            }
            else if (AppState.SoftTitle.IndexOf(db.DecryptText("Yvww4b0dWBwUsiIIeWjTLw==")) >= 0)
            {
                markstr = "E";
            }

            else if (AppState.SoftTitle.IndexOf(db.DecryptText("6qo5442dQQGvOwzFBkgWlg==")) >= 0)
            {
                markstr = "D";
            }

            else if (AppState.SoftTitle.IndexOf(db.DecryptText("b5QC3kjiVCk=")) >= 0)
            {
                markstr = "C";
            }

            else if (AppState.SoftTitle.IndexOf(db.DecryptText("kL50Jf3D7Vg=")) >= 0)
            {
                markstr = "B";
            }

            else if (AppState.SoftTitle.IndexOf(db.DecryptText("KGFf++L2Fvo=")) >= 0)
            {
                markstr = "A";
            }
            else if (AppState.SoftTitle.IndexOf(db.DecryptText("J/5/mbT4xCo=")) >= 0)
            {
                markstr = "J";
            }

            string realname = string.Empty;
            for (int i = 0; i < 255; i++)
            {
                string ddd = string.Empty;
                int j = dog.FindPort(i, ref ddd);
                if (j == 0)
                {
                    realname = GetDogCode(1, true, ddd);
                    if (!string.IsNullOrEmpty(markstr) && !string.IsNullOrEmpty(realname))
                    {

                        if (dd.Decrypt(realname) == markstr)
                        {
                            realname = GetDogCode(3, true, ddd);
                            AppState.softuser.mc = dd.Decrypt(realname);
                            return 8;
                        }
                    }

                }
            }

            if (string.IsNullOrEmpty(realname))
            {
                AppState.softuser.mc = db.DecryptText(s1);
                return 1;
            }
            else if (string.IsNullOrEmpty(dd.Decrypt(realname)))
            {
                AppState.softuser.mc = db.DecryptText(s1);
                return 2;
            }
            else
            {
                s1 = realname;
                AppState.softuser.mc = dd.Decrypt(s1);
                return 8;
            }

        }
        /// <summary>
        /// Returns the decrypted success constant when field 2 of an answering dongle equals the
        /// encrypted "size_id" hex string built from the port-0 dongle's ID, and returns 0
        /// otherwise.
        /// </summary>
        public static int dogIdIsSame2()
        {
            string firstPath = string.Empty;
            int j = 0;
            dog = new SoftKeyPWD();
            int j2 = dog.FindPort(0, ref firstPath);
            // If port 0 does not answer with the expected code, no further ports are checked.
            if (j2 != Convert.ToInt16(StringCipher.Decrypt("a+oqr3BsU3s=")))
            {
                return j;
            }

            string dogCode = string.Empty;
            int found = Convert.ToInt16(StringCipher.Decrypt("a+oqr3BsU3s="));
            // Checks ports 0 to 10 and stores each found path in the static dogpath.
            for (int i = 0; i < 11; i++)
            {
                int ddd = dog.FindPort(i, ref dogpath);

                if (ddd == 0)
                {
                    dogCode = GetDogCode(2, true, dogpath);
                    DesCipher dd = new DesCipher();
                    int size = 0, id = 0;
                    string pid = string.Empty;
                    // The ID is always read from firstPath, the port-0 dongle, whichever port i
                    // answered.
                    if (dog.GetID(ref size, ref id, firstPath) == 0)
                    {
                        // Hex formatting, for example size 255 and id 4096 give "FF_1000".
                        pid = string.Format("{0}_{1}", size.ToString("X"), id.ToString("X"));
                    }
                    if (!string.IsNullOrEmpty(dogCode) && !string.IsNullOrEmpty(pid))
                    {

                        // DesCipher uses ECB with a fixed key, so equal plaintexts give equal
                        // ciphertexts, and comparing the encrypted forms is the same as comparing
                        // the plain values.
                        if (dogCode.Equals(dd.Encrypt(pid)))
                        {                       
                            found = Convert.ToInt16(StringCipher.Decrypt("f6GWqlISErk="));
                            return found;
                        }
                    }

                }
            }
            return j;
        }
       

        #endregion
    }
}
