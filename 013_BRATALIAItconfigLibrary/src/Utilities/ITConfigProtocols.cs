/*
 * Declares four protocol values, numbered from zero in the order listed.
 */
namespace BRATALIA.Itconfig.Library.Utilities
{
    enum ITConfigProtocols
    {
        IOMBridge,
        IOMSBridge,
        COM,
        DCOM,        
    }
}
