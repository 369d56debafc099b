/*
 * Encrypts a password to bytes and back with Rijndael, using one static key for the class and a
 * new random initialization vector on each encryption. DoP encodes the text as UTF-8, encrypts it
 * and returns both the ciphertext and the vector. UndoP needs both of these, plus the same static
 * key, to recover the text. TestP and TestP2 are standalone round trips that create their own
 * random key and print the original and decrypted strings to the console.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace CommonLibrary
{
    /// <summary>
    /// DoP and UndoP share the static key array, so data encrypted by DoP can only be read back
    /// with that same array.
    /// </summary>
    public class PHandle
    {
        /// <summary>
        /// Ключ шифрования (заполнитель)
        /// </summary>
        static byte[] secret_key = new byte[32];
        /// <summary>
        /// Кодировка пароля
        /// </summary>
        static UTF8Encoding encode = new UTF8Encoding();

        /// <summary>
        /// Получить зашифрованные данные из пароля
        /// </summary>
        /// <param name="p">пароль</param>
        /// <param name="vi">Вектор инициализации</param>
        /// <returns>Зашифрованные данные</returns>
        public static byte[] DoP(string p, out byte[] vi)
        {
            byte[] b = encode.GetBytes(p);
            // Rijndael.Create gives the default settings: CBC mode, PKCS7 padding and a 16-byte
            // block. UndoP creates its object the same way, so the settings match.
            Rijndael RM = Rijndael.Create();
            // A fresh random vector on each call means the same password encrypts to different
            // bytes each time.
            RM.GenerateIV();

            // secret_key is 32 bytes long, which selects a 256-bit key. Setting Key does not
            // change the vector generated above.
            RM.Key = secret_key;
            // The caller must keep this vector with the ciphertext, because UndoP cannot decrypt
            // without it.
            vi = RM.IV;

            // Create an encryptor to perform the stream transform.
            ICryptoTransform des = RM.CreateEncryptor(secret_key, vi);
            // Create the streams used for encryption.
            MemoryStream mem = new MemoryStream();
            // In write mode the stream encrypts bytes as they are written and passes the result
            // into mem.
            CryptoStream cStream = new CryptoStream(mem, des, CryptoStreamMode.Write);

            cStream.Write(b, 0, b.Length);
            // FlushFinalBlock pads and writes the last block; without it the final partial block
            // would never reach mem. With PKCS7 padding, a 5-byte password gives 16 bytes of
            // output and a 16-byte password gives 32.
            cStream.FlushFinalBlock();
            // ToArray returns only the bytes written, not the stream's spare capacity.
            byte[] output = mem.ToArray();
            return output;
        }

        /// <summary>
        /// Получить пароль из зашифрованных данных
        /// </summary>
        /// <param name="pp">данные</param>
        /// <param name="iv">Вектор инициализации</param>
        /// <returns>Пароль</returns>
        public static string UndoP(byte[] pp, byte[] iv)
        {
            string p = "";
            Rijndael RM = Rijndael.Create();

            // Create a decryptor to perform the stream transform.
            ICryptoTransform des = RM.CreateDecryptor(secret_key, iv);
            // Create the streams used for decryption.
            MemoryStream mem = new MemoryStream(pp);
            // In read mode the stream decrypts bytes as they are read out of mem.
            CryptoStream cStream = new CryptoStream(mem, des, CryptoStreamMode.Read);

            // Padding only adds bytes, so the ciphertext is always at least as long as the
            // plaintext and this buffer is large enough.
            byte[] fromStream = new byte[pp.Length];

            // Buffer bytes beyond the decrypted text stay zero.
            cStream.Read(fromStream, 0, fromStream.Length);

            p = encode.GetString(fromStream);
            // Trailing zero bytes decode to '\0' characters and are removed here. For example, a
            // 5-byte password in a 16-byte buffer leaves 11 of them. A password that itself ends
            // in '\0' loses those characters too.
            p = p.TrimEnd('\0');
            return p;
        }

        /// <summary>
        /// Тестирование
        /// </summary>
        public static void TestP()
        {
            // Create the original data to be encrypted
            string OriginalData = "This is a much longer string of data than a public/private key "
                                + "algorithm will accept.";


            // Create a string value to hold the round trip data.
            string RoundTripData;

            // Create an ASCIIEncoding object.
            ASCIIEncoding Encoder = new ASCIIEncoding();

            // Create a Rijndael cryptographic service provider.
            RijndaelManaged RM = new RijndaelManaged();
            // Unlike DoP, the test generates a random key as well as a random vector, so it
            // depends on no stored key.
            RM.GenerateKey();
            RM.GenerateIV();

            byte[] OriginalBytes, EncodedBytes,bytes;

            // Create encryptor
            byte[] key = RM.Key;
            byte[] vi = RM.IV;
            ICryptoTransform des = RM.CreateEncryptor(key, vi);
            // Create crypto stream set to write and do an
            // encryption transform on outgoing bytes.
            MemoryStream memory = new MemoryStream();
            CryptoStream cStream = new CryptoStream(memory, des, CryptoStreamMode.Write);

            // Write the byte array to the crypto stream and flush it.
            bytes = Encoder.GetBytes(OriginalData);
            cStream.Write(bytes, 0, bytes.Length);
            // The same final-block flush as in DoP, so memory holds the complete padded
            // ciphertext.
            cStream.FlushFinalBlock();

            // Get an array of bytes from the 
            // MemoryStream that holds the 
            // encrypted data.
            EncodedBytes = memory.ToArray();

            // Convert the encoded bytes back to a string (just for display purposes)
            RoundTripData = Encoder.GetString(EncodedBytes);


            // Decode the encoded bytes
            EncodedBytes=Encoder.GetBytes(RoundTripData);
            // Create a new decryptor.
            ICryptoTransform des2 = RM.CreateDecryptor(key, vi);

            // Create crypto stream set to read and do a 
            // decryption transform on incoming bytes.
            MemoryStream memory2 = new MemoryStream(EncodedBytes);
            // Decryption reads EncodedBytes as they stand after the string conversion above.
            CryptoStream cStream1 = new CryptoStream(memory2, des2, CryptoStreamMode.Read);

            // The buffer is sized to the encrypted length; unused trailing bytes stay zero.
            OriginalBytes = new byte[EncodedBytes.Length];

            cStream1.Read(OriginalBytes, 0, OriginalBytes.Length);

            // Convert the original bytes back to a string
            RoundTripData = Encoder.GetString(OriginalBytes);
            // Display the two strings to the user.
            Console.WriteLine("Original:   {0}", OriginalData);
            // Both strings are printed for comparison. Trailing zero bytes are printed as '\0'
            // characters, because they are not trimmed as in UndoP.
            Console.WriteLine("Round Trip: {0}", RoundTripData);
        }
        /// <summary>
        /// Repeats TestP, except that the ciphertext from the memory stream goes straight to the
        /// decryptor without first being turned into a string and back.
        /// </summary>
        public static void TestP2()
        {
            // Create the original data to be encrypted
            string OriginalData = "This is a much longer string of data than a public/private key "
                                + "algorithm will accept.";


            // Create a string value to hold the round trip data.
            string RoundTripData;

            // Create an ASCIIEncoding object.
            ASCIIEncoding Encoder = new ASCIIEncoding();

            // Create a Rijndael cryptographic service provider.
            RijndaelManaged RM = new RijndaelManaged();
            RM.GenerateKey();
            RM.GenerateIV();

            byte[] OriginalBytes, EncodedBytes;
            byte[] bytes;
            // Create encryptor
            byte[] key = RM.Key;
            byte[] vi = RM.IV;
            ICryptoTransform des = RM.CreateEncryptor(key, vi);
            // Create crypto stream set to write and do an
            // encryption transform on outgoing bytes.
            MemoryStream memory = new MemoryStream();
            CryptoStream cStream = new CryptoStream(memory, des, CryptoStreamMode.Write);

            // Write the byte array to the crypto stream and flush it.
            bytes = Encoder.GetBytes(OriginalData);
            cStream.Write(bytes, 0, bytes.Length);
            // Flushing here puts the padded final block into memory before ToArray reads it.
            cStream.FlushFinalBlock();

            // Get an array of bytes from the 
            // MemoryStream that holds the 
            // encrypted data.
            EncodedBytes = memory.ToArray();

            // Create a new decryptor.
            ICryptoTransform des2 = RM.CreateDecryptor(key, vi);

            // Create crypto stream set to read and do a 
            // decryption transform on incoming bytes.
            MemoryStream memory2 = new MemoryStream(EncodedBytes);
            CryptoStream cStream1 = new CryptoStream(memory2, des2, CryptoStreamMode.Read);

            OriginalBytes = new byte[EncodedBytes.Length];

            // Decrypted bytes fill the start of the buffer. The ASCII decoding below maps every
            // byte to one character, including the extra zeros.
            cStream1.Read(OriginalBytes, 0, OriginalBytes.Length);

            // Convert the original bytes back to a string
            RoundTripData = Encoder.GetString(OriginalBytes);
            // Display the two strings to the user.
            Console.WriteLine("Original:   {0}", OriginalData);
            // The output is printed the same way as in TestP, with any trailing '\0' characters
            // left in.
            Console.WriteLine("Round Trip: {0}", RoundTripData);
        }
    }
}
