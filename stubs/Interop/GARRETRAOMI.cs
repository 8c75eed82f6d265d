// Stands in for the outside metadata-server interop library (namespace GARRETRAOMI): the metadata interface
// IOMI, the security interfaces and the request flags that 006 (UserContext, Repository), 001 (Foundation) and
// 013's metadata server test call. Declarations only: the members that something calls.
namespace GARRETRAOMI
{
    using System;

    /// <summary>The request flags of IOMI.</summary>
    public enum CONSTANTS
    {
        OMI_ALL_SIMPLE = 0x8,
        OMI_GET_METADATA = 0x100,
    }

    public interface IOMI
    {
        /// <summary>Answers a request document (GetMetadataObjects, GetMetadata, AddMetadata...) with the
        /// same document, completed.</summary>
        void DoRequest(string inString, out string outString);

        void GetRepositories(out string Repositories, int Flags, string Options);

        void GetMetadataObjects(string ReposId, string Type, out string Objects, string NS, int Flags, string Options);

        void GetMetadata(string InMetadata, out string OutMetadata, string NS, int Flags, string Options);

        void UpdateMetadata(string InMetadata, out string OutMetadata, string NS, int Flags, string Options);
    }

    public interface ISecurity
    {
        /// <summary>The identity of a login ("LOGINID:userid"), or of the connected user for "".</summary>
        void GetIdentity(string Login, out string Identity);
    }

    public interface ISecurity_1_1
    {
        /// <summary>Rows of name and value for the names asked in column 0 of Input.</summary>
        void GetInfo(string InfoType, string Options, ref Array Input, out Array Output);

        /// <summary>Rows of user id and password of an identity's logins in an authentication domain.</summary>
        void GetLoginForAuthDomain(string Identity, string AuthDomain, ref Array Options, out Array Logins);
    }
}
