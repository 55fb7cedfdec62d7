/*
 * Holds the outcome of an add-on key check: the decoded major version, product and customer
 * number, plus the validity verdict computed by the validator. The validity flag is fixed at
 * construction, and IsKeyValid combines it with a version comparison. Failed checks get a shared
 * default through InvalidKey, with product None, version 0 and validity false.
 */
using System;

namespace WelmeBex.KeyVerification
{
    public class AddOnKeyInfo
    {
        /// <summary>
        /// Creates an empty AddOnKeyInfo that is marked invalid
        /// </summary>
        private AddOnKeyInfo()
            : this(0, ProductType.None, 0, false)
        { }

        /// <summary>
        /// Creates an AddOnKeyInfo object to return results
        /// </summary>
        /// <param name="majorVersion">The major version the key applies to</param>
        /// <param name="productType">The product the key applies to</param>
        /// <param name="customerNumber">The customer number of the key</param>
        /// <param name="isValid">Is the key valid</param>
        public AddOnKeyInfo(int majorVersion, ProductType productType, int customerNumber, bool isValid)
        {
            _majorVersion = majorVersion;
            _productType = productType;
            _customerNumber = customerNumber;

            _isValid = isValid;
        }

        /// <summary>
        /// Returns true if the key is valid, false otherwise.
        /// </summary>
        /// <param name="version">The version to check if the key is valid for.</param>
        public bool IsKeyValid(Version version)
        {
            // A key decoded for major version 5 passes for Version(5, 3) but fails for 6.0. Unlike
            // the base key result, no creation date is checked here.
            return _isValid && (_customerNumber >= 0) && (_majorVersion == version.Major);
        }

        /// <summary>
        /// Gets the version the key applies to
        /// </summary>
        public int MajorVersion
        {
            get { return _majorVersion; }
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
        internal static AddOnKeyInfo InvalidKey
        {
            // Returns a new instance each time, so callers may change ErrorInformation without
            // affecting other results.
            get { return new AddOnKeyInfo(); }
        }

        /// <summary>
        /// Gets or sets error information if key was invalid
        /// </summary>
        public string ErrorInformation
        {
            get { return _errorInformation; }
            // The setter is internal, and ValidateAddOnKey never sets it, so add-on results report
            // null here.
            internal set { _errorInformation = value; }
        }

        private int _majorVersion;
        private bool _isValid;
        private ProductType _productType;
        private int _customerNumber;
        private string _errorInformation;
    }
}
