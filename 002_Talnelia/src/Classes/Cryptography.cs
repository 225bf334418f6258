using System;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace Talnelia.Licensing.Classes
{
    /// <summary>
    /// Collection of Cryptography tools
    /// </summary>
    public class Cryptography
    {
        /// <summary>
        /// Encode or decode text in base64 format
        /// </summary>
        /// <param name="text">Text to encode or decode</param>
        /// <param name="toBase64">Encode to base64 format</param>
        /// <param name="fromBase64">Decode from base64 format</param>
        /// <param name="throwMalformedTextException">whether or not the function should throw an exception</param>
        /// <returns></returns>
        public static string Base64(string text, bool toBase64 = false, bool fromBase64 = false, bool throwMalformedTextException = false)
        {
            try
            {
                // Exactly one of toBase64 and fromBase64 must be true; otherwise the result is an
                // empty string.
                if (text == "" || toBase64 == fromBase64) { return ""; }
                // ASCII encoding turns non-ASCII characters into '?', so they do not survive a
                // round trip.
                if (toBase64) { return Convert.ToBase64String(Encoding.ASCII.GetBytes(text.ToCharArray())); }
                else if (fromBase64) { return Encoding.ASCII.GetString(Convert.FromBase64String(text)); }
                else { return text; }
            }
            catch (Exception ex)
            {
                if (throwMalformedTextException) { throw ex; }
                else { return ""; }
            }
        }

        /// <summary>
        /// Encipher or decipher text in CBC cipher with key
        /// </summary>
        /// <param name="text">Text to encipher or decipher</param>
        /// <param name="key">Key used to encipher or decipher the text</param>
        /// <param name="encrypt">Encipher text</param>
        /// <param name="decrypt">Decipher text</param>
        /// <returns></returns>
        public static string Cipher(string text, string key, bool encrypt = false, bool decrypt = false)
        {
            if (text == "" || key == "" || encrypt == decrypt) { return text; }
            // The salt depends only on the key padded with 10 spaces and the fixed pre/post
            // strings. Both directions must therefore use the same key. The result is a
            // 28-character base64 SHA1 digest.
            string salt = key + "".PadRight(10, ' '); salt = Sha1(salt, "Ysy^U&G66yUt5&%GUYGM&22^(*08\\\"Y*@#$&", "B4*&BJB69^$8Y7&*kVIG");
            salt = Sha1(salt, "B4*&BJB69^$8Y7&*kVIG", "Ysy^U&G66yUt5&%GUYGM&22^(*08\\\"Y*@#$&");
            if (decrypt)
            {
                // Only short encrypted output carries this suffix, so the outer layer must be
                // removed before the base64 decode below.
                if (text.EndsWith("R5&(B9iv%EUFR$4&^EMhgigg&8AEW*7&%G&*G&^^8789EEY%&G&%%&G8GFD598&&8*(*7&553578HFYIO"))
                {
                    text = text.Substring(0, text.Length - "R5&(B9iv%EUFR$4&^EMhgigg&8AEW*7&%G&*G&^^8789EEY%&G&%%&G8GFD598&&8*(*7&553578HFYIO".Length);
                    text = Cryptography.Cipher(text, key, decrypt: true); text = text.Substring(0, text.LastIndexOf("R5&(B9iv%EUFR$4&^EMhgigg&8AEW*7&%G&*G&^^8789EEY%&G&%%&G8GFD598&&8*(*7&553578HFYIO")); text = text.Trim();
                }
                // The exception flag is left off, so malformed base64 becomes an empty string
                // instead of throwing.
                text = Cryptography.Base64(text, false, true);
            }
            // Each character is XORed with the next salt character, so the same loop both
            // enciphers and deciphers. The salt is rehashed with the position count as both salts
            // and cut to 20 characters whenever it runs out. n starts at salt.Length, so the first
            // character already forces a rehash with "28". Later rehashes use "20". A 45-character
            // text rehashes before characters 0, 20 and 40.
            string temp = ""; int n = salt.Length; foreach (char c in text) { if ((n) > (salt.Length - 1)) { salt = Sha1(salt, (n).ToString(), (n).ToString()); salt = salt.Substring(0, 20); n = 0; } temp += ((char)(c ^ salt[n])).ToString(); n += 1; }
            if (encrypt)
            {
                temp = Base64(temp, true);
                // Base64 results shorter than 80 characters are padded with spaces to exactly 80
                // and enciphered again. That gives 108 characters, so no further wrapping happens.
                // The fixed suffix is then appended so decryption can recognise this form.
                if (temp.Length < 80) { temp += "".PadRight(80, ' '); temp = temp.Substring(0, 80); temp = Cipher(temp, key, true) + "R5&(B9iv%EUFR$4&^EMhgigg&8AEW*7&%G&*G&^^8789EEY%&G&%%&G8GFD598&&8*(*7&553578HFYIO"; }
            }
            return temp;
        }

        /// <summary>
        /// Checks if an object can be represented as a Guid
        /// </summary>
        /// <param name="value">The object to cheeck</param>
        /// <returns></returns>
        public static bool IsGuid(object value)
        { Guid x; return Guid.TryParse(value.ToString(), out x); }

        /// <summary>
        /// Checks if an object can be represented as an integer or decimal number
        /// </summary>
        /// <param name="value">The object to cheeck</param>
        /// <returns></returns>
        public static bool IsNumeric(object value)
        { decimal x; return decimal.TryParse(value.ToString(), out x); }

        /// <summary>
        /// Generate a random string of characters
        /// </summary>
        /// <param name="length">Length of random string to return</param>
        /// <returns></returns>
        public static string RandomChars(int length)
        {
            string temp = "";
            // Each round adds at most 27 characters: a 28-character base64 SHA1 digest always ends
            // in one '=', and any '+' or '/' are also removed. Looping until the length is reached
            // lets any length be served; for example, 40 characters need at least two rounds.
            while (temp.Length < length) { temp += Sha1(Guid.NewGuid().ToString(), "", "").Replace("+", "").Replace("/", "").Replace("=", ""); }
            return temp.Substring(0, length);
        }

        /// <summary>
        /// Search and replace text in the string with the string instance, using the comparer passed
        /// </summary>
        /// <param name="text">The text to search and replace in</param>
        /// <param name="oldValue">The string to search for</param>
        /// <param name="newValue">The string to replace it with</param>
        /// <param name="comparison">Specify search and replace behavior</param>
        /// <returns></returns>
        public static string ReplaceString(string text, string oldValue, string newValue, StringComparison comparison)
        {
            StringBuilder result = new StringBuilder();
            int startingPos = 0;
            int index = text.IndexOf(oldValue, comparison);
            // Searching resumes after the replaced match, so matches never overlap and inserted
            // newValue text is never searched again.
            while (index != -1) { result.Append(text.Substring(startingPos, index - startingPos)); result.Append(newValue); index += oldValue.Length; startingPos = index; index = text.IndexOf(oldValue, index, comparison); }
            result.Append(text.Substring(startingPos));
            return result.ToString();
        }

        /// <summary>
        /// Replaces the line break characters \r, \n, \r\n with the given string
        /// </summary>
        /// <param name="text">The text to seach and replace in</param>
        /// <param name="replaceWith">The string to replace with</param>
        /// <returns></returns>
        public static string ReplaceLineBreaks(string text, string replaceWith = " ")
        { return text.Replace("\r\n", replaceWith).Replace("\r", replaceWith).Replace("\n", replaceWith); }

        /// <summary>
        /// Perform a sha1 hash with optional salt text
        /// </summary>
        /// <param name="text">Text to hash</param>
        /// <param name="saltBefore">Text to prepend</param>
        /// <param name="saltAfter">Text to append</param>
        /// <returns></returns>
        public static string Sha1(string text, string saltBefore = "", string saltAfter = "")
        {
            byte[] source = Encoding.ASCII.GetBytes(saltBefore + text + saltAfter); source = new SHA1CryptoServiceProvider().ComputeHash(source);
            return Convert.ToBase64String(source);
        }

        /// <summary>
        /// Search text using wildcard characters * and ?
        /// </summary>
        /// <param name="textToSearch">Text to search wildcard characters in</param>
        /// <param name="matchPattern">Search pattern using wildcard character * for basic pattern matching</param>
        /// <param name="caseSensitive">Case sensitive search</param>
        /// <returns></returns>
        public static bool WildcardTextMatch(string textToSearch, string matchPattern, bool caseSensitive = false)
        {
            // The pattern is escaped first so every other regex metacharacter stays literal, and
            // only the escaped * and ? become wildcards. Anchors force a whole-string match, e.g.
            // "a*.txt" becomes ^a.*\.txt$.
            string t = string.Format("^{0}$", Regex.Escape(matchPattern).Replace(@"\*", @".*").Replace(@"\?", @"."));
            return Regex.IsMatch(textToSearch, t, caseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        /// <summary>
        /// Verifies the signature of a signed hash
        /// </summary>
        /// <param name="DataToVerify">Data payload as an array of bytes</param>
        /// <param name="SignedData">Data signature as an array of bytes</param>
        /// <param name="rsa">The RSACryptoServiceProvider object containing the public key</param>
        /// <returns></returns>
        public static bool VerifySignedHash(byte[] DataToVerify, byte[] SignedData, RSACryptoServiceProvider rsa)
        {
            try
            {
                // Verify the data using the signature.  Pass a new instance of SHA1CryptoServiceProvider
                // to specify the use of SHA1 for hashing.
                return (rsa.VerifyData(DataToVerify, new SHA1CryptoServiceProvider(), SignedData));
            }
            catch (CryptographicException ex)
            {
                // Verification errors are only traced and are reported to the caller as an invalid
                // signature.
                Trace.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Converts a byte array into a base64 string
        /// </summary>
        /// <param name="byteArray">The string to convert</param>
        /// <returns></returns>
        public static string GetByteArrayString(byte[] byteArray)
        {
            try
            {
                return Convert.ToBase64String(byteArray);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Converts a base64 string into a byte array
        /// </summary>
        /// <param name="base64String">The string to convert</param>
        /// <returns></returns>
        public static byte[] GetByteArrayFromBase64String(string base64String)
        {
            try
            {
                return Convert.FromBase64String(base64String);
            }
            catch (Exception)
            {
                // Callers receive null for malformed or null input and must check for it.
                return null;
            }
        }

        /// <summary>
        /// Hashes a byte array combined with a given salt byte array using SHA-256 algorithm
        /// </summary>
        /// <param name="toBeHashed"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        public static byte[] HashByteArrayWithSalt(Byte[] toBeHashed, byte[] salt)
        {
            using (System.Security.Cryptography.SHA256 sha256 = System.Security.Cryptography.SHA256.Create())
            {
                // The salt is appended after the data, so swapping the arguments changes the hash.
                return sha256.ComputeHash(Combine(toBeHashed, salt));
            }
        }

        /// <summary>
        /// Combines two byte arrays
        /// </summary>
        /// <param name="first">First byte array</param>
        /// <param name="second">Second byte array</param>
        /// <returns></returns>
        public static byte[] Combine(byte[] first, byte[] second)
        {
            byte[] ret = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, ret, 0, first.Length);
            Buffer.BlockCopy(second, 0, ret, first.Length, second.Length);
            return ret;
        }

        /// <summary>
        /// Decrpts a given ciphered string based on a given public key. Returns an empty string if it fails.
        /// </summary>
        /// <param name="publicKey"></param>
        /// <param name="cipheredCustomData"></param>
        /// <returns></returns>
        public static string DecipherCustomData(string publicKey, string cipheredCustomData)
        {
            try
            {
                if (!String.IsNullOrEmpty(publicKey) && !String.IsNullOrEmpty(cipheredCustomData))
                {
                    // Takes 33 characters from offset 22 and 55 characters from offset 44, and
                    // these ranges overlap. publicKey must be at least 99 characters long; shorter
                    // keys throw, and the catch returns an empty string.
                    var decryptionKey = String.Format("{0}{1}", publicKey.Substring(22, 33), publicKey.Substring(44, 55));
                    var data = Cryptography.Cipher(cipheredCustomData, decryptionKey + decryptionKey, false, true);
                    return !String.IsNullOrEmpty(data) ? data : "";
                }

                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Determines whether a signature is valid based on a public key. Returns false if it fails.
        /// </summary>
        /// <param name="jsonDtoString"></param>
        /// <param name="jsonSignatureString"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static bool DataIsValid(string jsonDtoString, string jsonSignatureString, string publicKey)
        {
            bool result = false;
            try
            {
                //get the message data in byte array form
                byte[] signedData = new System.Text.ASCIIEncoding().GetBytes(jsonDtoString);

                using (RSACryptoServiceProvider rsaEncryptDecrypt = new RSACryptoServiceProvider())
                {
                    rsaEncryptDecrypt.FromXmlString(publicKey);

                    //get the signature in byte array form
                    byte[] signature = Cryptography.GetByteArrayFromBase64String(jsonSignatureString);

                    //verify the message against the sig using the public key
                    result = Cryptography.VerifySignedHash(signedData, signature, rsaEncryptDecrypt);
                }
            }
            catch (Exception)
            {
                return result;
            }

            return result;
        }
    }
}
