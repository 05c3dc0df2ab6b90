/*
 * Encrypts and decrypts settings strings with RSA, using a key loaded from an XML string held in
 * the class. Encrypted text is Base64 between two "[cryptData]" markers, which DecryptString uses
 * to tell protected values from plain ones. Both methods return the input unchanged when it is
 * null, empty or fails.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Diagnostics;


namespace WMS.Manager.Common.Settings
{
    public class SettingsProtector
    {
        private String _securityKey = "RSA_KEY_XML_PLACEHOLDER";
        public SettingsProtector()
        {

        }

        public String EncrpytString(String strOriginal)
        {
            RSACryptoServiceProvider RSA = null;
            byte[] encryptdData;
            try
            {
                if (String.IsNullOrEmpty(strOriginal)) return strOriginal;

                RSA = new System.Security.Cryptography.RSACryptoServiceProvider();
                RSA.FromXmlString(_securityKey);
                // The false flag in the Encrypt call selects PKCS#1 v1.5 padding. This limits the
                // plaintext to the key size in bytes minus 11, so longer UTF-8 input throws and
                // the original is returned.
                byte[] data = UTF8Encoding.UTF8.GetBytes(strOriginal);
                // Encrypt the data using the public key
                encryptdData = RSA.Encrypt(data, false);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("SettingsProtector->EncrpytString(): " + ex.Message);
                return strOriginal;
            }
            return "[cryptData]" + Convert.ToBase64String(encryptdData) + "[cryptData]";
        }

        public String DecryptString(String strOriginal)
        {
            RSACryptoServiceProvider RSA = null;
            byte[] encryptdData,dataBytes;
            string dataBase64="";
            try
            {
                if (String.IsNullOrEmpty(strOriginal)) return strOriginal;
                if (!strOriginal.StartsWith("[cryptData]")) return strOriginal;

                // Replace strips every marker, so "[cryptData]xyz[cryptData]" leaves "xyz" for
                // Base64 decoding.
                dataBase64 =strOriginal.Replace("[cryptData]","");

                RSA = new System.Security.Cryptography.RSACryptoServiceProvider();
                RSA.FromXmlString(_securityKey);
                 dataBytes  = Convert.FromBase64String(dataBase64);
                 // Decrypting needs the private key parts in the XML. Any failure is logged, and
                 // the still-marked input is returned.
                 encryptdData = RSA.Decrypt(dataBytes, false);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("SettingsProtector->DecryptString(): "+ex.Message);
                return strOriginal;
            }
            return UTF8Encoding.UTF8.GetString(encryptdData);
        }
    }
}
