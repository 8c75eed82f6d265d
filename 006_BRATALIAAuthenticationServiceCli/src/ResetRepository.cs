namespace BRATALIA.AuthenticationService.ClientUserContext
{
    /// <summary>
    /// Reestablishes the connection of a UserContext whose repository was set through SetRepository; false when
    /// it cannot.
    /// </summary>
    public delegate bool ResetRepository(UserContext userContext);
}
