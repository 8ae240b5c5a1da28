namespace Kernel.dotnet.Machine
{
    public partial class HN_MachineManagementManager
    {
        /// <summary>
        /// Disposes the machines and articles, then frees the kernel's optimisation data, machine
        /// configuration (and its blob) and the list of machines to unlock.
        /// </summary>
        private unsafe void dispose_MachineManagementManager()
        {
            if (_allMachineList != null)
                foreach (HN_MachineRankingItem machine in _allMachineList) machine.Dispose();
            if (_allArticles != null)
                foreach (HN_MachineLengthArticle article in _allArticles) article.Dispose();
            if (m_OptimizationData != null) Module1.H_OptimizationData_Delete(m_OptimizationData);
            if (m_machinesConfigurationData != null) Module1.H_MachineRankingElementList_Delete(m_machinesConfigurationData);
            if (m_machinesConfigurationDataBlob != null) Module1.H_Blob_Delete(m_machinesConfigurationDataBlob);
            if (m_machinesToUnlock != null) Module1.NativeMachineList_Delete(m_machinesToUnlock);
            m_OptimizationData = null;
            m_machinesConfigurationData = null;
            m_machinesConfigurationDataBlob = null;
            m_machinesToUnlock = null;
        }
    }
}
