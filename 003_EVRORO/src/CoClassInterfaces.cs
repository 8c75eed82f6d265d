namespace EVRORO
{
    /// <summary>
    /// The coclass interfaces of the type library: each names a coclass (the matching ...Class) by
    /// the interface that the coclass lists first.
    /// </summary>
    public interface Server : IMDXServer { }
    public interface Server_1_1 : IMDXServer { }
    public interface Server_1_2 : IMDXServer { }
    public interface Server_1_3 : IMDXServer { }
    public interface Session { }
    public interface ActionSet : IActionSet { }
    public interface CatalogSet : ICatalogSet { }
    public interface CubeSet : ICubeSet { }
    public interface CubeSet_1_1 : ICubeSet_1_1 { }
    public interface DimSet : IDimSet { }
    public interface DimSet_1_1 : IDimSet_1_1 { }
    public interface FlatDataSet : IFlatDataSet { }
    public interface FlatDataSet_1_1 : IFlatDataSet_1_1 { }
    public interface FlatDataSet_1_2 : IFlatDataSet_1_2 { }
    public interface FunctionSet : IFunctionSet { }
    public interface HierSet : IHierSet { }
    public interface LvlSet : ILvlSet { }
    public interface MDDataSet : IMDDataSet { }
    public interface MDDataSet_1_1 : IMDDataSet_1_1 { }
    public interface MDDataSet_1_2 : IMDDataSet_1_2 { }
    public interface MeasureSet : IMeasureSet { }
    public interface MeasureSet_1_1 : IMeasureSet_1_1 { }
    public interface MemSet : IMemSet { }
    public interface MemSet_1_1 : IMemSet_1_1 { }
    public interface PropSet : IPropSet { }
    public interface ProviderTypeSet : IProviderTypeSet { }
    public interface SchemaSet : ISchemaSet { }
    public interface SetSet_1_2 : ISetSet_1_2 { }

    /// <summary>The rowset of named sets that SetSet_1_2Class implements.</summary>
    public interface ISetSet_1_2 { }

    /// <summary>
    /// The server-session event source of the Server_1_x coclasses; CIServerSessionEvents_EventProvider
    /// adds and removes the SessionStart and SessionEnd handlers.
    /// </summary>
    public interface CIServerSessionEvents_Event { }
}
