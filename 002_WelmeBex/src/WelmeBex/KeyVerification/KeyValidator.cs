/*
 * Validates base keys and add-on keys by normalising the text, handing it to the native decoders
 * and checking the decoded fields against the requested product, add-on and expiry rules. An
 * add-on key is checked on its own first, and only then is the base key validated through
 * ValidateKey and compared with it. Short add-on keys are decoded together with the install key,
 * while long ones carry their own date and options. Bad input never throws out of these methods:
 * it ends in an invalid result object.
 */
using System;

namespace WelmeBex.KeyVerification
{
    /// <summary>
    /// This is the main object for verifying keys
    /// </summary>
    public static class KeyValidator
    {
        /// <summary>
        /// Validates an add-on key for the specified product with the specified install key
        /// </summary>
        /// <param name="installKey">The base key</param>
        /// <param name="product">The product the add-on applies to</param>
        /// <param name="addOn">The addOn the key is for</param>
        /// <param name="addOnKey">The key to validate</param>
        /// <returns>A new AddOnKeyInfo object containing
        /// the results of the validation.</returns>
        public static AddOnKeyInfo ValidateAddOnKey(String installKey, String addOnKey, ProductType product, AddOn addOn)
        {
            // Null and empty check
            if (String.IsNullOrEmpty(addOnKey) || String.IsNullOrEmpty(installKey))
                return AddOnKeyInfo.InvalidKey;

            // Remove dashes, trim and uppercase
            installKey = installKey.Replace("-", String.Empty).Trim().ToUpper();
            // Dashes are removed before the length check, so "ABCD-EFGH" counts as 8 characters.
            addOnKey = addOnKey.Replace("-", String.Empty).Trim().ToUpper();

            // Length check
            if ((addOnKey.Length != 8 && addOnKey.Length != 16) || installKey.Length != 16)
                return AddOnKeyInfo.InvalidKey;

            int majorVersion, customerNumber, productType, addOnId, result;
            bool longKey = false;
            bool expired = false;

            // An 8-character key is decoded against the install key, while a 16-character key is
            // decoded on its own and brings its own date, length and options.
            if (addOnKey.Length == 8)
            {
                result = KeyNative.NativeKeyMethods.BuildAddOnKeyDetails(installKey, addOnKey,
                    out majorVersion, out customerNumber, out productType, out addOnId);
            }
            else
            {
                // Marks the key as long so that the customer number comparison with the base key
                // is skipped later.
                longKey = true;
                int length, year, month, day, options;
                result = KeyNative.NativeKeyMethods.BuildLongAddOnKeyDetails(addOnKey, out length, out year, out month, out day,
                    out majorVersion, out customerNumber, out productType, out options, out addOnId);
                // Starts as expired, so a long key whose decode fails, or is rejected by the date
                // check below, can never pass the validity test.
                expired = true;

                if (result == 1)
                {
                    try
                    {
                        // The length is in weeks, so 52 gives 364 days. An out-of-range length or
                        // an impossible date throws ArgumentOutOfRangeException, which the catch
                        // below turns into result 0.
                        TimeSpan ts = new TimeSpan(length * 7, 0, 0, 0);
                        // The decoded year is an offset from 2000, so 11 becomes 2011.
                        DateTime date = new DateTime(year + 2000, month, day);
                        DateTime startOfNewKeys = new DateTime(2011, 5, 1);

                        // Key can not possibly be valid
                        if (date < startOfNewKeys)
                            result = 0;
                        else
                        {
                            bool unlimited = (options & (int)Options.Unlimited) != 0;
                            // With a 364-day length, the key expires once more than 364 days have
                            // passed since its date, unless the Unlimited flag is set.
                            expired = ((unlimited == false) && (DateTime.Now - date > ts));
                        }
                    }
                    catch
                    {
                        result = 0;
                    }
                }
            }

            // Set up results
            bool keyIsValid = (result == 1 && productType == (int)product && addOnId == (int)addOn && expired == false);
            // The base key is only checked after the add-on key itself passes, so a failing add-on
            // never triggers a second native call.
            if (keyIsValid)
            {
                // Further verify key using the base key
                KeyInfo installed = ValidateKey(installKey, product);

                // The base key must be valid for the add-on's major version and have the same
                // major version. Short keys must also carry the base key's customer number, while
                // long keys may differ.
                keyIsValid = (((installed.IsKeyValid(new Version(majorVersion, 0))) && 
                    (majorVersion == installed.MajorVersion) && 
                    ((customerNumber == installed.CustomerNumber) || longKey)));
            }

            // The decoded values are returned even when the key is invalid. The customer number is
            // the add-on's own, not the base key's.
            return new AddOnKeyInfo(majorVersion,
                (ProductType)productType, customerNumber, keyIsValid);
        }

        /// <summary>
        /// Validates a Base32 key
        /// </summary>
        /// <param name="key">The key to validate</param>
        /// <returns>A new KeyInfo containing
        /// the results of the validation.</returns>
        public static KeyInfo ValidateKey(String key, ProductType product)
        {
            // Keys are read in the Base32 format unless a key type is given.
            return ValidateKey(key, product, KeyType.Base32);
        }

        /// <summary>
        /// Validates a key against the specified key type for the product provided.
        /// </summary>
        /// <param name="key">The key to verify</param>
        /// <param name="product">The product the key applies to</param>
        /// <param name="keyType">The type of key to verify its format against</param>
        /// <returns>A new KeyInfo containing
        /// the results of the validation.</returns>
        public static KeyInfo ValidateKey(String key, ProductType product, KeyType keyType)
        {
            // Values for the dll calls.
            int len, year, month, day, ver, opt1, cust, pType;
            int result;

            try
            {
                // A null key throws NullReferenceException here, which reaches the general handler
                // below and is reported through ErrorInformation.
                key = key.Replace("-", String.Empty).Trim().ToUpper();
            	result = KeyNative.NativeKeyMethods.BuildSubscriptionDetails (key,
                    out len, out year, out month, out day, out ver, out opt1, out cust, out pType, (int)keyType);

                // Set up results
                TimeSpan ts = new TimeSpan(len * 7, 0, 0, 0);
                // When the decode fails, the date is MinValue, so the elapsed time is huge and the
                // key counts as expired unless the Unlimited bit happens to be set. It is invalid
                // either way, since result is not 1.
                DateTime date = (result == 1) ? new DateTime(year + 2000, month, day) : DateTime.MinValue;
                bool unlimited = (opt1 & (int)Options.Unlimited) != 0;
                bool expired = ((unlimited == false) && (DateTime.Now - date > ts));
                // The validity test requires a successful decode, a matching product and no
                // expiry. The key type and major version are not part of this test; callers check
                // the version through IsKeyValid.
                bool keyIsValid = (result == 1 && pType == (int)product && expired == false);
                // The returned key is the normalised text, and the computed span and date become
                // SubscriptionLength and DateCreated.
                return new KeyInfo(key, ts, date, ver, (Options)opt1, (ProductType)pType, cust, keyIsValid, expired);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Bad date parts or an overflowing week count land here, giving an invalid result
                // with no error text.
                return KeyInfo.InvalidKey;
            }
            catch (Exception e)
            {
                // InvalidKey builds a new object on each call, so setting the message here touches
                // only this result.
                KeyInfo info = KeyInfo.InvalidKey;
                info.ErrorInformation = e.Message;
                return info;
            }
        }
    }
}
