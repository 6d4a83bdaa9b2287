using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;
namespace SessionOne
{
    /// <summary>
    /// Activation keys are the email-derived string followed by the 8-character expiry date, each
    /// digit shifted by cryptDate. getKey builds these keys and validateKey checks them.
    /// </summary>
    class KeyManagement
    {
        //
        // FUNCTION: validateKey
        //
        // PURPOSE: This method takes activation key and email id provided by customer and
        //          it validates if the key and email id are matching and returns true if both matches
        // INPUT: email - email id of the customer
        //       key - activation key provided by the customer which is in the format "keywords"+"YYYYMMDD"
        //
        internal static bool validateKey(string email,
                               string key, out bool expired)
        {
            // This is set before any return, so expired is true only when a key matches but its
            // date has passed.
            expired = false;
            //if the email is empty or the key is too short then return false
            if ((email.Length <= 0) || (key.Length <= 8))
            {
                // A key of 8 or fewer characters has no room for anything before the date suffix.
                return false;
            }
            //Will slice out the last 8 characters thst corresponds "YYYMMDD" from the key
            string orignalKeyTrunc = key.Substring(0, key.Length - 8);
            // make the date reversable
            string dtkey = cryptDate(key.Substring(key.Length - 8), false);
            // A non-digit in the decoded date makes int.Parse throw, and the outer catch turns
            // that into a plain false.
            try
            {
                // Year
                int year = int.Parse(dtkey.Substring(0, 4));

                // month
                int mon = int.Parse(dtkey.Substring(4, 2));

                // day
                int day;
                day = int.Parse(dtkey.Substring(6, 2));

                // Default expiry date used when the key holds an invalid date
                DateTime dtExp = new DateTime(1900, 1, 1);
                try
                {
                    // An impossible date such as month 13 keeps the 1900 default, so a matching
                    // key then reports expired rather than just false.
                    dtExp = new DateTime(year, mon, day);
                }
                catch (ArgumentOutOfRangeException)
                {
                    //Is thrown when date passed is invalid
                }

                //count is zero when the string matches
                if (String.Compare(getOriginalKeyFromEmail(email), orignalKeyTrunc, true) == 0)
                {
                    // dtExp is midnight at the start of the expiry day, so a key stops validating
                    // when that day begins in local time.
                    if (dtExp.CompareTo(DateTime.Now) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        expired = true;
                        return false;
                    }
                }
                else { return false; }

            }
            catch (Exception)
            {
                return false;
            }
        }

        //
        //FUNCTION: cryptDate
        //
        // PURPOSE: method takes date and convert it to string by adding 17 if encryption flag is true else
        //          it will reverse the encrypted date by subtracting 17 which can be used while validating the key
        //INPUT: date - date on which the product expires -must be of the format "YYYYMMDD"
        //       encrypt - its a flag either true or false
        //
        internal static string cryptDate(string date, bool encrypt)
        {
            string retStr = string.Empty;
            try
            {
                char nextChar;
                int i;
                for (i = 0; i < date.Length; i++)
                {
                    nextChar = date[i];
                    if (encrypt)
                    {
                        if (Char.IsDigit(nextChar))
                        {
                            // Each digit moves up 17 code points, so '0' becomes 'A' and '9'
                            // becomes 'J'; other characters pass through unchanged.
                            nextChar = (char)(nextChar + 17);
                        }
                    }
                    else
                    {
                        // Decoding subtracts 17 from every character, so 'A' through 'J' return to
                        // '0' through '9'.
                        nextChar = (char)(nextChar - 17);
                    }
                    retStr += nextChar;
                }
            }
            catch (Exception)
            {
                //Do nothing
            }
            // If anything throws, the characters converted so far are returned.
            return retStr;
        }

        //
        //FUNCTION: getOriginalKeyFromEmail
        //
        // PURPOSE: The function takes email id as input and return the Original activation key string
        //          based on the MD5 hash of the email which is used as the primary key for the validation 
        //
        // INPUT: email - email id of the customer 
        internal static string getOriginalKeyFromEmail(string email)
        {
            string keyStr = string.Empty;
            try
            {
                byte[] bytearray;
                // Lower-casing first gives the same key for any capitalisation of the email.
                bytearray = System.Text.Encoding.ASCII.GetBytes(email.ToLowerInvariant());
                MD5 md5 = MD5.Create();
                byte[] ret = md5.ComputeHash(bytearray);
                keyStr = Utilities.ToString(ret);
                // The last 12 characters of Utilities.ToString's result are dropped; a shorter
                // result throws and yields an empty key.
                keyStr = keyStr.Substring(0, keyStr.Length - 12);
            }
            catch (Exception)
            {
                //Do nothing
            }
            return keyStr;
        }


        // FUNCTION: getKey
        //
        // PURPOSE: The function takes email id and expiry date as input and return 
        //          the activation key string which is derived from expiry date and email id    
        //
        // INPUT: email - email id of the customer
        //        expiry - the date on which the license expires
        //
        internal static string getKey(string email, DateTime expiry)
        {
            try
            {
                // If the expiry date has already passsed dont return a key
                if (DateTime.Now > expiry) { return string.Empty; }
                string originalKey = getOriginalKeyFromEmail(email);
                string strDate = expiry.ToString("yyyyMMdd");
                return originalKey + cryptDate(strDate, true);
            }
            catch (Exception)
            {
                // An empty string means no key was produced, whatever the failure.
                return string.Empty;
            }
        }
    }

}
