using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SDSOutlookAddIn
{
    class Encryption
    {
        /// <summary>
        /// Returns null on any failure, such as invalid Base64 or a wrong password or padding.
        /// Callers must handle null.
        /// </summary>
        public static string DecryptString(string cipherText, string Password)
        {
            byte[] cipherBytes = null;

            try
            {
                cipherBytes = Convert.FromBase64String(cipherText);

                var salt = Encoding.ASCII.GetBytes(Constants.ENCRYPTION_SALT);

                // Derive the key and IV from the password and the salt
                var key = new PasswordDeriveBytes(Password, salt);

                MemoryStream memoryStream = new MemoryStream();

                Rijndael alg = Rijndael.Create();

                // The key and IV come from one derived stream in order: first 32 bytes, then 16.
                // Swapping the two calls breaks decryption of existing data.
                alg.Key = key.GetBytes(32);
                alg.IV = key.GetBytes(16);

                // Now create the crypto stream that is going to take our byte data and write it to the memory stream in clear form
                CryptoStream cryptoStream = new CryptoStream(memoryStream, alg.CreateDecryptor(), CryptoStreamMode.Write);

                // Write the whole array of decryped bytes to the memory stream
                cryptoStream.Write(cipherBytes, 0 , cipherBytes.Length);

                //mark end of stream
                cryptoStream.Close();

                // Get the array of decrypted bytes from the memory stream
                cipherBytes = memoryStream.ToArray();
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("Error on Password Decryption: " + e);
                return null;
            }

            // Return ClearBytes as a string
            return Encoding.Unicode.GetString(cipherBytes);
        }
    }
}
