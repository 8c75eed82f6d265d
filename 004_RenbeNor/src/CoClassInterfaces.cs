namespace RenbeNor
{
    /// <summary>
    /// The coclass interfaces of the type library: each names a coclass (the matching ...Class) by
    /// its default interface.
    /// </summary>
    public interface Server : IServer { }
    public interface Session : ISession { }
    public interface Environment : IEnvironment { }
    public interface Connection : IConnection { }
    public interface Statement : IStatement { }
    public interface Statement_1_1 : IStatement_1_1 { }
    public interface Statement_1_2 : IStatement_1_2 { }

    /// <summary>The log event source of ServerClass.</summary>
    public interface CILogEvents_Event { }
}
