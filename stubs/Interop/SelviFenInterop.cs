// Stands in for the part of the outside object-factory interop library (namespace SelviFen) that neither
// 013's SelviFenLib.cs nor 012's SelviFen.cs declares: the bridge encryption levels that IServerDef's
// BridgeEncryptionLevel carries (013 lists them as 0, 1 and 2).
namespace SelviFen
{
    public enum EncryptionLevels
    {
        EncryptNone = 0,
        EncryptUserAndPassword = 1,
        EncryptAll = 2,
    }
}
