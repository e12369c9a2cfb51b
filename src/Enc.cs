/*
 * Encrypts and decrypts short ASCII strings with DES and exchanges the result as Base64 text. The
 * same byte array serves as both key and IV, so both methods must be given the same array, and DES
 * requires it to be 8 bytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;
namespace csSuido {
    /// <summary>
    /// ﾊﾟｽﾜｰﾄﾞの暗号化、作成に使われた
    /// </summary>
    class Enc {
        /// <summary>
        /// PassWordの暗号化の関数
        /// </summary>
        /// <param name="str">暗号化するパスワード</param>
        /// <param name="Key">暗号化キー</param>
        public static string EncryptText(string str, byte[] Key) {
            DESCryptoServiceProvider c = new DESCryptoServiceProvider();
            c.Key = Key;
            c.IV = Key;
            // ASCII encoding turns any non-ASCII character into '?', so such text does not come
            // back unchanged.
            byte[] sarr = Encoding.ASCII.GetBytes(str);
            ICryptoTransform encryptor = c.CreateEncryptor();
            byte[] rarr = encryptor.TransformFinalBlock(sarr, 0, sarr.Length);
            encryptor.Dispose();
            return Convert.ToBase64String(rarr);
        }

        public static string DecryptText(string str, byte[] Key) {
            // Returned when the input is not valid Base64 or decryption fails, because the catch
            // swallows the exception.
            string ret = "error";
            DESCryptoServiceProvider c = new DESCryptoServiceProvider();
            c.Key = Key;
            c.IV = Key;
            byte[] rarr = null;
            try {
                rarr = Convert.FromBase64String(str);
                ICryptoTransform decryptor = c.CreateDecryptor();
                byte[] sarr = decryptor.TransformFinalBlock(rarr, 0, rarr.Length);
                decryptor.Dispose();
                ret = Encoding.ASCII.GetString(sarr);
            }
            catch (Exception) {   }
           
            return ret;
        }
    }
    
}
