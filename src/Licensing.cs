/*
 * Derives a licence key from a licence name and checks names and keys against it. GetKey runs the
 * name through encrypt, GetKeyArray splits that key into five groups, and the CheckKey overloads
 * compare an upper-cased key with GetKey's result, one of them using the name and key from the
 * application settings.
 */
namespace Preisplatteln
{
    using System;
    using System.Text;

    internal class Licensing
    {
        private const string hash = "LICENCE_HASH_PLACEHOLDER_0000000";

        /// <summary>
        /// XORs each character with the hash character at the same position, wrapping after 32, and
        /// appends the result as lower-case hex with at least two digits per character.
        /// </summary>
        private static string encrypt(string textToEncrypt)
        {
            StringBuilder textToEncryptBuilder = new StringBuilder(textToEncrypt);
            StringBuilder strHash = new StringBuilder(hash);
            string returnString = "";
            char fileChar;
            int iHash = 0;

            for (int i = 0; i < textToEncrypt.Length; i++)
            {
                fileChar = textToEncryptBuilder[i];
                fileChar ^= strHash[iHash];
                
                int integer = (int)fileChar;
                returnString = returnString + String.Format("{0:x2}", Convert.ToUInt32(integer.ToString()));
                
                iHash++;
                if (iHash == 32)
                    iHash = 0;
            }
            
            return returnString;
        }

        /// <summary>
        /// Liefert den Lizenzschlüssel, der zu einem Name passt.
        /// </summary>
        public static string GetKey(string name)
        {
            if (name == String.Empty)
                return "";

            // The name is doubled until it has at least 32 characters; for example, "abc" grows to
            // 6, 12, 24 and then 48 characters.
            while (name.Length < 32)
                name = name + name;

            string keyFull = encrypt(name);

            // With two hex digits per character, the first 20 digits come from the first 10
            // characters of the name. A character whose XOR result is above 255 adds more digits,
            // so fewer characters are covered.
            return keyFull.Substring(0, 20).ToUpper();
        }

        /// <summary>
        /// Liefert den Lizenzschlüssel, der zu einem Name passt, als Array.
        /// </summary>
        public static string[] GetKeyArray(string name)
        {
            string keyFull = GetKey(name);
            // Five empty groups are returned when the key is shorter than 20 characters, as
            // happens for an empty name.
            string[] key = new string[] { "", "", "", "", "" };

            if (keyFull.Length < 20)
                return key;

            key[0] = keyFull.Substring(0, 4);
            key[1] = keyFull.Substring(4, 4);
            key[2] = keyFull.Substring(8, 4);
            key[3] = keyFull.Substring(12, 4);
            key[4] = keyFull.Substring(16, 4);

            return key;
        }

        /// <summary>
        /// Prüft den Lizenzschlüssel in den Settings
        /// </summary>
        public static bool CheckKey()
        {
            return Licensing.CheckKey(Properties.Settings.Default.LicenceName, Properties.Settings.Default.LicenceKey);
        }

        /// <summary>
        /// Prüft, ob ein Lizenzschlüssel zu einem Name passt.
        /// </summary>
        public static bool CheckKey(string name, string key)
        {
            // An empty name or key never matches.
            if (name == "" || key == "")
                return false;

            if (key.ToUpper() == GetKey(name))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Ist die Kopie des Programms lizensiert?
        /// </summary>
        public static bool IsLicenced()
        {
            // Only the stored name is tested here; the key is not compared.
            if (Properties.Settings.Default.LicenceName == "")
                return false;

            return true;
        }
    }
}
