/*
 * Starts a license check with Verify and reports the outcome as a bool through the Result event.
 */
namespace Planet.Service.LicenseVerification
{
    using System;

    public interface ILicenseVerification
    {
        void Verify();

        event Action<bool> Result;
    }
}
