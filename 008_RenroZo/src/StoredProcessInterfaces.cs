namespace RenroZo
{
    /// <summary>
    /// The coclass interfaces of the type library: each names a coclass (the matching ...Class) by
    /// its default interface.
    /// </summary>
    public interface StoredProcessServer : IStoredProcessServer { }
    public interface StoredProcessServer_1_1 : IStoredProcessServer { }
    public interface StoredProcessServer_1_2 : IStoredProcessServer { }
    public interface StoredProcessServer_1_3 : IStoredProcessServer_1_1 { }
    public interface StoredProcessContext : IStoredProcessContext { }
    public interface StoredProcessContext_1_1 : IStoredProcessContext { }
    public interface StoredProcessContext2 : IStoredProcessContext2 { }
    public interface StoredProcessContext2_1_1 : IStoredProcessContext2 { }
    public interface StoredProcessPipe : IStoredProcessPipeClient { }

    public interface IStoredProcessServer { }
    public interface IStoredProcessServer_1_1 { }
    public interface IStoredProcessContext { }
    public interface IStoredProcessContext2 { }
    public interface IStoredProcessPipeClient { }
    public interface IStoredProcessPipeServer { }

    /// <summary>The server-session event source of the StoredProcessServer_1_x coclasses.</summary>
    public interface CIServerSessionEvents_Event { }
}
