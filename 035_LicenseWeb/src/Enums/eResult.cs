/*
 * Lists outcome codes for license, account and request operations; the members take implicit
 * values counting up from 0 in declaration order.
 */
namespace LicenseWeb.Enums
{
    public enum eResult
    {
        None,

        CanNotConnectDatabase,
        RequestFailed,
        InvalidSerialKey,
        InvalidUserData,
        LicenseNotFound,
        LicenseAlreadyActivated,
        LicenseBlocked,
        LicenseExpired,
        LicenseUnlinked,
        LicenseNotActivated,
        LicenseCanNotBeUpdated,
        LicenseComputerIdNotMatch,
        LicenseProductIdNotMatch,
        ActivationFailed,
        AccountDoesNotExist,
        EmailFailedToSend,
        ExceptionRaised,
        NoSeatAvailable,
        LicenseCorrupted,
        LicenseIsForNetworkUsage,

        /// <summary>
        /// InvalidAccountPassword is 21 and InvalidPasswordToken is 22; adding a member above them
        /// shifts these and every later number.
        /// </summary>
        InvalidAccountPassword,
        InvalidPasswordToken
    }
}
