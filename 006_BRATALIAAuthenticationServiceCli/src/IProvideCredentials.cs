namespace BRATALIA.AuthenticationService.ClientUserContext
{
    /// <summary>
    /// Supplies credentials when a connection has none or is refused for them (UserContext.CredentialsHandler).
    /// </summary>
    public interface IProvideCredentials
    {
        /// <summary>
        /// The login to connect with, or null to give up.
        /// </summary>
        /// <param name="machine">The host the connection is for.</param>
        /// <param name="domain">The authentication domain of the login asked for.</param>
        /// <param name="serverType">What is being connected to ("OMR" for the metadata server, else a logical name).</param>
        /// <param name="reason">Why credentials are asked for.</param>
        /// <param name="canSave">Whether the handler may offer to save them.</param>
        /// <param name="save">Whether the handler asks for them to be saved.</param>
        Login GetCredentials(string machine, string domain, string serverType, CredentialReason reason, bool canSave, out bool save);

        /// <summary>
        /// How many times credentials are asked for before the failure is thrown.
        /// </summary>
        int MaxRetries { get; }
    }
}
