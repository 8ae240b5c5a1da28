using Microsoft.VisualBasic.Devices;

namespace GarneTix.My
{
    /// <summary>
    /// The "My" entry point of the GarneTix module: My.MyProject.Computer gives the keyboard state
    /// and the file system helpers of this machine.
    /// </summary>
    internal static class MyProject
    {
        private static Computer m_Computer;

        internal static Computer Computer
        {
            get
            {
                if (m_Computer == null)
                {
                    m_Computer = new Computer();
                }
                return m_Computer;
            }
        }
    }
}
