using System;

namespace Kernel.dotnet
{
    public partial class HN_JobPtr
    {
        /// <summary>
        /// The id under which the job's files are stored in the cloud (empty when it has none).
        /// </summary>
        public unsafe string QRCodeID
        {
            get
            {
                string id = new string(Module1.H_Job_GetQRCodeID(pointer));
                GC.KeepAlive(this);
                return id;
            }
        }

        public unsafe string Code
        {
            get
            {
                string code = new string(Module1.H_Job_GetCode(pointer));
                GC.KeepAlive(this);
                return code;
            }
        }
    }

    public partial class H_JobItemPtr
    {
        /// <summary>
        /// The item's number in its job.
        /// </summary>
        public unsafe string ItemNumber
        {
            get
            {
                string number = new string(Module1.H_JobItem_GetItemNumber(pointer));
                GC.KeepAlive(this);
                return number;
            }
        }
    }
}
