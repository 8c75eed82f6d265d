namespace BRATALIA.AuthenticationService.ClientUserContext
{
    /// <summary>
    /// Why a connection failed for its credentials, and so why a credentials handler is asked for new ones.
    /// UserContextException derives it from the failure's HRESULT and the login that was tried.
    /// </summary>
    public enum CredentialReason
    {
        /// <summary>The failure is not one of the credentials.</summary>
        None,
        /// <summary>No user ID or no password was given.</summary>
        Missing,
        /// <summary>The user ID or the password is not valid.</summary>
        Invalid,
        /// <summary>The password has expired.</summary>
        Expired,
        /// <summary>The server definition's security package is not installed; new credentials cannot help.</summary>
        MissingBridgePackage,
        /// <summary>The user canceled the sign-on.</summary>
        UserCanceled
    }
}
