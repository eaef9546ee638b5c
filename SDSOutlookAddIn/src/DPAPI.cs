using System;
using System.Security.Cryptography;
using System.Text;

namespace SDSOutlookAddIn
{
    /// <summary>
    /// Verschlüsselt Passwörter für die Einstellungen mit der Data Protection API des Benutzers
    /// </summary>
    public static class DPAPI
    {
        public enum KeyType { UserKey = 1, MachineKey }

        public static string Encrypt(KeyType keyType, string plainText, string entropy, string description)
        {
            DataProtectionScope scope = keyType == KeyType.UserKey ? DataProtectionScope.CurrentUser : DataProtectionScope.LocalMachine;
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(plainText ?? ""), Encoding.UTF8.GetBytes(entropy ?? ""), scope));
        }

        /// <summary>
        /// Ein leerer oder nicht gesetzter Wert ergibt ""
        /// </summary>
        public static string Decrypt(string cipherText, string entropy)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return "";
            }
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(cipherText), Encoding.UTF8.GetBytes(entropy ?? ""), DataProtectionScope.CurrentUser));
        }
    }
}
