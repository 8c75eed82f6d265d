// Stands in for the outside cache interop library (namespace GARRETRACache): the stream reader and writer
// that the stored-process contexts of 008 return from CreateStreamReader and CreateStreamWriter.
// Declarations only; nothing calls their members.
namespace GARRETRACache
{
    public interface CacheReader
    {
    }

    public interface CacheWriter
    {
    }
}
