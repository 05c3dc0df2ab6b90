/*
 * Checks and converts weight strings read from a scale, turns strings into byte arrays, copies and
 * joins byte arrays, and pads, increments and compares numeric serial strings. The class holds no
 * state, and no method here calls another, so each can be used on its own. Weight values are
 * parsed as floats after the dot is swapped for a culture's decimal separator, and serial values
 * are parsed as int and padded with leading zeros.
 */
using System;
using System.Diagnostics;
using System.Globalization;
namespace WMS.Manager.Common.RS232Devices
{
    public class Utils
    {
        public Utils()
        {
        }

        /// <summary>
        /// Returns true when "KG" appears anywhere in the upper-cased reading, so "1.5 kg", "1.5Kg"
        /// and "KG 3" all pass; a null string throws.
        /// </summary>
        public bool CheckUnit(string strWeight)
        {
            if (strWeight.ToUpper().IndexOf("KG", 0, strWeight.Length) == -1)
                return false;
            else
                return true;
        }

        public float ConvertGToKg(string strWeight, IFormatProvider provider = null)
        {
            // "g" is matched in any case (the caller upper-cases the reading). Without it IndexOf returns -1 and Substring throws.
            int iIndex = strWeight.ToLower().IndexOf("g", 0, strWeight.Length);
            // Keeps only the text before the first "g", so "1500.0g" becomes "1500.0".
            strWeight = strWeight.Substring(0, iIndex);
            strWeight.TrimStart();
            strWeight.TrimEnd();
            Debug.WriteLine(strWeight);
            // float.Parse uses the given culture (else the current one), so the dot is swapped for
            // that culture's decimal separator. Example: "1500.0g" becomes "1500,0" in sl-SI and
            // returns 1.5.
            strWeight = strWeight.Replace(".", NumberFormatInfo.GetInstance(provider).NumberDecimalSeparator);
            Debug.WriteLine(strWeight);
            return float.Parse(strWeight, provider) / 1000;
        }

        public float ConvertKgToG(string strWeight)
        {
            // Only a lowercase "kg" is matched. The dot is swapped for the current culture's decimal
            // separator. Example: "1.2kg" becomes "1,2" in sl-SI and returns 1200.
            int iIndex = strWeight.IndexOf("kg", 0, strWeight.Length);
            // A reading without a lowercase "kg", such as "1.2KG", gives -1 here and Substring
            // throws ArgumentOutOfRangeException.
            strWeight = strWeight.Substring(0, iIndex);
            strWeight.TrimStart();
            strWeight.TrimEnd();
            strWeight = strWeight.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            // Parsed with the current culture, which matches the separator swapped in above, then
            // scaled from kilograms to grams.
            return float.Parse(strWeight) * 1000;
        }

        /// <summary>
        /// Gives one byte per character, so the array length equals the string length;
        /// Convert.ToByte throws OverflowException for any character above 255.
        /// </summary>
        public byte[] StringToByte(string strParam)
        {
            byte[] bytes = new byte[strParam.Length];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(strParam[i]);
            return bytes;
        }

        /// <summary>
        /// Overwrites bArray in place from iOffset onward; bArray must hold at least iOffset +
        /// bArrayToAdd.Length elements, or IndexOutOfRangeException is thrown after the earlier
        /// bytes are already written.
        /// </summary>
        public void CopyToArray(ref byte[] bArray, byte[] bArrayToAdd, int iOffset)
        {
            for (int i = 0; i < bArrayToAdd.Length; i++)
            {
                bArray[iOffset + i] = bArrayToAdd[i];
            }                
        }

        //Combining two arrays 
        public byte[] MergeArrays(byte[] bArray1, byte[] bArray2)
        {
            byte[] bArray3 = new byte[bArray1.Length + bArray2.Length];
            int i = 0;
            for (i = 0; i < bArray1.Length; i++)
                bArray3[i] = bArray1[i];
            for (int j = 0; j < bArray2.Length; j++)
            {
                // After the first loop i equals bArray1.Length, so bArray2 lands directly after
                // it; [1,2] and [3] give [1,2,3].
                bArray3[i + j] = bArray2[j];
            }
            return bArray3;
        }

        //Adding leading zeros to string number
        public string AddLeadingZeros(string strNumber, int iLength)
        {
            // Trimmed text is padded on the left up to iLength and longer text is left as is: "
            // 42 " with iLength 6 gives "000042". Empty or blank input returns "0001" whatever
            // iLength is.
            strNumber = strNumber.TrimStart();
            strNumber = strNumber.TrimEnd();
            if (strNumber.Length > 0)
            {
                while (strNumber.Length < iLength)
                {
                    strNumber = "0" + strNumber;
                }
            }
            else
                strNumber = "0001";
            return strNumber;
        }

        public string IncreaseSerial(string strNumber, int iLength)
        {
            strNumber = strNumber.Trim();
            if (strNumber.Length > 0)
            {
                // int.Parse throws on non-digit or out-of-range text. Example: "0099" with iLength
                // 4 becomes 100 and then "0100"; blank input gives "0001" without parsing.
                int iNumber = int.Parse(strNumber);
                iNumber++;
                strNumber = iNumber.ToString();
                while (strNumber.Length < iLength)
                {
                    strNumber = "0" + strNumber;
                }
            }
            else
                strNumber = "0001";
            return strNumber;
        }

        public bool SerialLarger(string strSerial1, string strSerial2)
        {
            strSerial1 = strSerial1.Trim();
            strSerial2 = strSerial2.Trim();
            int iNumber1 = 0;
            int iNumber2 = 0;
            if ((strSerial1.Length > 0) && (strSerial2.Length > 0))
            {
                iNumber1 = int.Parse(strSerial1);
                iNumber2 = int.Parse(strSerial2);
                // Compares numerically, so "0010" against "9" is 10 >= 9 and true; equal values
                // also return true, and a blank value on either side returns false.
                if (iNumber1 >= iNumber2)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
