/*
 * Stand-in for the Standard.Licensing library: the validation chain run on a loaded licence.
 * Each step adds a check; AssertValidLicense runs them in order and returns the failures.
 */
using System;
using System.Collections.Generic;

namespace Standard.Licensing.Validation
{
    public interface IValidationFailure
    {
        string Message { get; set; }

        string HowToResolve { get; set; }
    }

    public class GeneralValidationFailure : IValidationFailure
    {
        public string Message { get; set; }

        public string HowToResolve { get; set; }
    }

    /// <summary>
    /// The checks added so far, run in order by AssertValidLicense.
    /// </summary>
    public class ValidationChain
    {
        private readonly License license;
        private readonly List<Func<License, IValidationFailure>> checks = new List<Func<License, IValidationFailure>>();

        internal ValidationChain(License license)
        {
            this.license = license;
        }

        public ValidationChain ExpirationDate()
        {
            return AssertThat(l => l.Expiration > DateTime.UtcNow, new GeneralValidationFailure
            {
                Message = "Licence expired.",
                HowToResolve = "The licence has expired and must be renewed."
            });
        }

        public ValidationChain Signature(string publicKey)
        {
            return AssertThat(l => l.VerifySignature(publicKey), new GeneralValidationFailure
            {
                Message = "Licence signature validation error!",
                HowToResolve = "The licence signature and data does not match. This usually happens when a licence file is corrupted or has been altered."
            });
        }

        public ValidationChain AssertThat(Predicate<License> predicate, IValidationFailure failure)
        {
            checks.Add(l => predicate(l) ? null : failure);
            return this;
        }

        public ValidationChain And()
        {
            return this;
        }

        public IEnumerable<IValidationFailure> AssertValidLicense()
        {
            List<IValidationFailure> failures = new List<IValidationFailure>();
            foreach (Func<License, IValidationFailure> check in checks)
            {
                IValidationFailure failure = check(license);
                if (failure != null)
                    failures.Add(failure);
            }
            return failures;
        }
    }

    public static class LicenseValidationExtensions
    {
        public static ValidationChain Validate(this License license)
        {
            return new ValidationChain(license);
        }
    }
}
