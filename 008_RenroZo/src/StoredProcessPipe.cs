/*
 * Gives names to the fixed values -2 and -1, separately for the pipe's client and server sides;
 * any other int cast to either enum stays unnamed.
 */
namespace RenroZo {
    public enum StoredProcessPipeClientCONSTANTS {
        
        StoredProcessPipeClientRESPONSE_NOCONN = -2,
        
        StoredProcessPipeClientRESPONSE_CLOSED = -1,
    }
    
    public enum StoredProcessPipeServerCONSTANTS {
        
        StoredProcessPipeServerREQUEST_NOCONN = -2,
        
        StoredProcessPipeServerREQUEST_CLOSED = -1,
    }
}
