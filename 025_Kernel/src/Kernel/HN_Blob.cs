namespace Kernel
{
    namespace dotnet
    {
        namespace MemoryBuffer
        {
            /// <summary>
            /// A native blob that a writer compresses into and a reader decompresses from.
            /// </summary>
            public unsafe class HN_Blob : global::Kernel.dotnet.MemoryBuffer.BlobHandle
            {
                public unsafe HN_Blob(global::H_Blob* t) : base(t)
                {
                }

                /// <summary>
                /// Takes the blob by its address; 0 stands for no blob.
                /// </summary>
                public unsafe HN_Blob(long address) : base((global::H_Blob*)address)
                {
                }
            }
        }
    }
}
