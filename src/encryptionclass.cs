/*
 * Encrypts text into a Base64 string and decrypts it back with Rijndael in CBC mode, using a key
 * derived from a pass phrase, salt, hash name and iteration count. Both methods build the key and
 * IV the same way, so Decrypt recovers the text only when given the same settings that Encrypt
 * used.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Melvatix
{
    class encryptionclass
    {
        /// <summary>
        /// The IV comes from the ASCII bytes of initVector, and Rijndael's default 128-bit block
        /// needs 16 of them, which a 16-character ASCII string gives.
        /// </summary>
        public string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            byte[] vectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);

            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);

            // keySize is in bits, so 256 gives a 32-byte key.
            byte[] keyBytes = password.GetBytes(keySize / 8);

            RijndaelManaged symmetricKey = new RijndaelManaged();

            symmetricKey.Mode = CipherMode.CBC;

            ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, vectorBytes);

            MemoryStream memoryStream = new MemoryStream();

            CryptoStream cs = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);


            cs.Write(plainTextBytes, 0, plainTextBytes.Length);

            // Writes the padded final block; without this call the last block would be missing
            // from memoryStream.
            cs.FlushFinalBlock();

            byte[] cipherTextBytes = memoryStream.ToArray();

            memoryStream.Close();

           cs.Close();


            string cipherText = Convert.ToBase64String(cipherTextBytes);
            return cipherText;

            
        }

        public string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {

            byte[] vectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            
            // This key derivation must match the one in Encrypt, or decryption fails or yields
            // other bytes.
            byte[] keyBytes = password.GetBytes(keySize / 8);


            RijndaelManaged symmetricKey = new RijndaelManaged();

            symmetricKey.Mode = CipherMode.CBC;

            ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, vectorBytes);

            MemoryStream memoryStream = new MemoryStream(cipherTextBytes);

            CryptoStream cs = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

            // Padding makes the ciphertext 1 to 16 bytes longer than the text, so this buffer is
            // big enough. A 5-byte text gives 16 cipher bytes, and the reads return 5 in all.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];

            int decryptedByteCount = 0, read;
            // Read may return fewer bytes than asked for, so reading goes on at the running offset
            // until it returns 0.
            while ((read = cs.Read(plainTextBytes, decryptedByteCount, plainTextBytes.Length - decryptedByteCount)) > 0)
                decryptedByteCount += read;

            memoryStream.Close();

            cs.Close();

            // Only the decrypted count is decoded, which leaves out the unused tail of the buffer.
            string plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);



            return plainText;
        }
    }
}
