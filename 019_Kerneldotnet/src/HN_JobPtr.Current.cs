namespace Kernel.dotnet
{
    public partial class HN_JobPtr
    {
        /// <summary>The job that is open in the program, as the reports take it.</summary>
        public static unsafe HN_JobPtr GetCurrentJob()
        {
            return new HN_JobPtr(Module1.Current_Job());
        }
    }
}
