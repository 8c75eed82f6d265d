/*
 * A managed wrapper for a COM pipe object that moves headers and byte arrays in both directions.
 * On the request side, SetRequestHeaders, WriteRequest and CloseRequest are paired with
 * GetRequestHeaders and ReadRequest, and the response side mirrors them. One class implements the
 * client, plain and server interfaces, so the same object can sit behind whichever pipe interface
 * a context or server method returns.
 */
namespace RenroZo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("15931E4A-667F-11D5-8804-00C04F35AC8C")]
    public class StoredProcessPipeClass : IStoredProcessPipeClient, StoredProcessPipe, IStoredProcessPipeServer {
        
        // Methods
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetResponseHeaders(out System.Array Names, out System.Array Values);
        
        /// <summary>
        /// Count is passed in and an int is returned alongside the array filled through Bytes.
        /// </summary>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ReadResponse(out System.Array Bytes, [In()] int Count);
        
        /// <summary>
        /// [In] on these ref arrays marshals them toward the COM side only, so changes made there
        /// are not copied back into the caller's arrays.
        /// </summary>
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRequestHeaders([In()] ref System.Array Names, [In()] ref System.Array Values);
        
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteRequest([In()] ref System.Array Bytes);
        
        [DispId(0x6002000a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseRequest();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRequestHeaders(out System.Array Names, out System.Array Values);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ReadRequest(out System.Array Bytes, [In()] int Count);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetResponseHeaders([In()] ref System.Array Names, [In()] ref System.Array Values);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteResponse([In()] ref System.Array Bytes);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseResponse();
        
        /// <summary>
        /// Unlike WriteResponse, this takes an Offset and a Length along with the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteResponse2([In()] ref System.Array Bytes, [In()] int Offset, [In()] int Length);
    }
}
