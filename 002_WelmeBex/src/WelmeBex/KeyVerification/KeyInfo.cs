/*
 * Holds the outcome of a base key check: the normalised key, its subscription length, its date,
 * version, options, product, customer number and the validity and expiry verdicts computed by
 * KeyValidator.ValidateKey. Values are set once in the constructor and exposed read-only.
 * IsKeyValid adds a version test and a minimum-date test on top of the stored verdict. InvalidKey
 * supplies a failed result with product None, expired set to true, today's date and
 * TimeSpan.MinValue as the length.
 */
using System;

namespace WelmeBex.KeyVerification
{
    /// <summary>
    /// Contains the results of a key verification process.
    /// </summary>
    public class KeyInfo
    {
        /// <summary>
        /// Creates an empty KeyInfo that is marked invalid
        /// </summary>
        private KeyInfo()
            : this(String.Empty, TimeSpan.MinValue, DateTime.Today, 0, Options.None, ProductType.None, 0, false, true)
        { }

        /// <summary>
        /// Creates a new key info object with the following parameters
        /// </summary>
        /// <param name="key">The installation key provided</param>
        /// <param name="subscriptionLength">The length of time the subscription lasts</param>
        /// <param name="dateCreated">The date the key was generated</param>
        /// <param name="majorVersion">The major version of the product the key is for</param>
        /// <param name="options">Other flags</param>
        /// <param name="productType">The product type the key is for</param>
        /// <param name="customerNumber">The customer number of the key</param>
        /// <param name="isValid">True if the key is valid, false otherwise</param>
        /// <param name="expired">Is the key expired
        /// on the stated product type</param>
        public KeyInfo(String key, TimeSpan subscriptionLength,
            DateTime dateCreated, int majorVersion,
            Options options,
            ProductType productType, int customerNumber,
            bool isValid, bool expired)
        {
            // When built by ValidateKey, this is the key after dashes are removed and letters are
            // uppercased.
            Key = key;
            _subscriptionLength = subscriptionLength;
            _dateCreated = dateCreated;
            _majorVersion = majorVersion;
            _options = options;
            _productType = productType;
            _customerNumber = customerNumber;

            _isValid = isValid;
            _expired = expired;
        }

        /// <summary>
        /// Returns true if the key is valid, false otherwise.
        /// </summary>
        /// <param name="version">The version to check if the key is valid for.</param>
        public bool IsKeyValid(Version version)
        {
            // All four conditions must hold. A valid key decoded for version 4, dated after the
            // minimum date, passes for Version(4, 2) but not for 5.0. An InvalidKey result carries
            // today's date and so passes the date test, but fails on the stored flag.
            return _isValid && (_customerNumber >= 0) &&
                (DateCreated > _minDate) &&
                _majorVersion == version.Major;
        }

        /// <summary>
        /// Gets the amount of time the key is good for
        /// </summary>
        public TimeSpan SubscriptionLength
        {
            // The decoded week count times seven, so 4 weeks gives 28 days. It is
            // TimeSpan.MinValue on an InvalidKey result.
            get { return _subscriptionLength; }
        }

        /// <summary>
        /// Gets the version the key applies to
        /// </summary>
        public int MajorVersion
        {
            get { return _majorVersion; }
        }

        /// <summary>
        /// Gets the date the key was created
        /// </summary>
        public DateTime DateCreated
        {
            // DateTime.MinValue when the native decode failed, and today's date on an InvalidKey
            // result.
            get { return _dateCreated; }
        }

        /// <summary>
        /// Gets other options that are set.
        /// </summary>
        public Options Options
        {
            get { return _options; }
        }

        /// <summary>
        /// Gets a bool indicating if the product has expired.
        /// </summary>
        public bool Expired
        {
            // This is stored separately from validity, so a wrong-product key can still report
            // false here. Keys with the Unlimited flag never report true after a successful
            // decode.
            get { return _expired; }
        }

        /// <summary>
        /// Gets the type of product this key is for
        /// </summary>
        public ProductType ProductType
        {
            get { return (_productType); }
        }

        /// <summary>
        /// Gets the customer number associated with the key
        /// </summary>
        public int CustomerNumber
        {
            get
            {
                return _customerNumber;
            }
        }

        /// <summary>
        /// Key is invalid
        /// </summary>
        internal static KeyInfo InvalidKey
        {
            // Returns a new instance on each call, so setting ErrorInformation on it affects only
            // that result.
            get { return new KeyInfo(); }
        }

        /// <summary>
        /// Gets or sets error information if key was invalid
        /// </summary>
        public string ErrorInformation
        {
            get { return _errorInformation; }
            // Set only by ValidateKey's general exception handler, which stores the exception
            // message.
            internal set { _errorInformation = value; }
        }
        
        public string Key
        {
            get;
            private set;
        }

        /// <summary>
        /// The separator keys are written with; ValidateKey removes it before decoding.
        /// </summary>
        public const string LicenseFormatChar = "-";

        /// <summary>
        /// A lower bound shared by all instances and used only by IsKeyValid. It is separate from
        /// the cutoff that ValidateAddOnKey applies to long add-on keys.
        /// </summary>
        private static DateTime _minDate = new DateTime(2009, 2, 15);
        private int _majorVersion;
        private bool _isValid, _expired;
        private TimeSpan _subscriptionLength;
        private DateTime _dateCreated;
        private Options _options;
        private ProductType _productType;
        private int _customerNumber;
        private string _errorInformation;
    }
}
