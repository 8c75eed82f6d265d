using System;
using System.Runtime.InteropServices;
using BRATALIA.Utilities;

namespace BRATALIA.AuthenticationService.ClientUserContext
{
    /// <summary>
    /// A failure of a UserContext or of a connection made through it. Made with the login that was tried, it
    /// carries the credential reason that the failure's HRESULT gives (or that of the UserContextException it
    /// wraps); without one the reason is None.
    /// </summary>
    [Serializable]
    public class UserContextException : IOMException
    {
        private readonly CredentialReason reason = CredentialReason.None;

        public UserContextException(string message)
            : base(message, null)
        {
        }

        public UserContextException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public UserContextException(string message, Exception innerException, Login login)
            : base(message, innerException)
        {
            UserContextException inner = innerException as UserContextException;
            COMException com = innerException as COMException;
            if (inner != null)
            {
                reason = inner.Reason;
            }
            else if (com != null && login != null)
            {
                switch (unchecked((uint)com.ErrorCode))
                {
                    case 0x8004210B: // no credentials were given
                        reason = CredentialReason.Missing;
                        break;
                    case 0x8007052E: // ERROR_LOGON_FAILURE
                        reason = login.UserID.Length == 0 || login.SecurePassword.Length == 0 ? CredentialReason.Missing : CredentialReason.Invalid;
                        break;
                    case 0x80070532: // ERROR_PASSWORD_EXPIRED
                        reason = CredentialReason.Expired;
                        break;
                    case 0x80090305: // SEC_E_SECPKG_NOT_FOUND
                        reason = CredentialReason.MissingBridgePackage;
                        break;
                    case 0x800704C7: // ERROR_CANCELLED
                        reason = CredentialReason.UserCanceled;
                        break;
                }
            }
        }

        /// <summary>
        /// Why the credentials failed, or None.
        /// </summary>
        public CredentialReason Reason
        {
            get { return reason; }
        }
    }
}
