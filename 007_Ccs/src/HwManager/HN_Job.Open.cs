// The job opened for editing from the main window (the manager's job view) and closed again: its
// record of the kernel holds the kernel's job (m_pJob, numbered by the kernel), which the job's
// form, its commands and the reports work on; the job's dates are written into it and read back
// from it (a job file holds them).
using System;

namespace Ccs
{
    public partial class HN_Job
    {
        /// <summary>The job's record, opened in the kernel, with the job it holds and that job's items.</summary>
        public override unsafe E_DB_ACCESS OpenCCSObjectFromDB(bool lockWrite, H_Error A_Error)
        {
            E_DB_ACCESS access = base.OpenCCSObjectFromDB(lockWrite, A_Error);
            if (m_pPJob != null)
                m_pJob = Module1.Get__Pf_H_Job__Ot_HP_Job(m_pPJob);
            ReadFromCCS();
            return access;
        }

        /// <summary>The job is opened as the kernel's current job, then its form is readied as for any record.</summary>
        public override E_DB_ACCESS Edit()
        {
            E_DB_ACCESS access = OpenAndReadObjectForEdit(false);
            if (access == E_DB_ACCESS.E_DB_ACCESS_OK)
                base.Edit();
            return access;
        }

        /// <summary>A closed job is no longer the kernel's current job.</summary>
        public override unsafe void Close()
        {
            base.Close();
            if (m_pJob != null && Module1.Current_Job() == m_pJob)
                *(long*) Module1.__imp_CurrentJob = 0;
        }

        public override unsafe bool ReadPropertyFromCCSObject()
        {
            if (m_pJob == null)
                return false;
            m_fCreationDate = ReadDate(m_pJob->creationDate, m_fCreationDate);
            m_fOfferDate = ReadDate(m_pJob->orderDate, m_fOfferDate);
            m_fInProdDate = ReadDate(m_pJob->productionDate, m_fInProdDate);
            m_fCustomDate = ReadDate(m_pJob->customDate2, m_fCustomDate);
            return true;
        }

        public override unsafe bool WritePropertyToCCSObject()
        {
            if (m_pJob == null)
                return false;
            m_pJob->creationDate = WriteDate(m_fCreationDate);
            m_pJob->orderDate = WriteDate(m_fOfferDate);
            m_pJob->productionDate = WriteDate(m_fInProdDate);
            m_pJob->customDate2 = WriteDate(m_fCustomDate);
            return true;
        }

        // A date of the kernel's job; one never written (0/0/0) leaves the job's date as it is.
        private static DateTime ReadDate(H_Date date, DateTime current)
        {
            return date.years == 0 ? current : new DateTime(date.years, date.months, date.days);
        }

        private static H_Date WriteDate(DateTime date)
        {
            return new H_Date { days = (sbyte) date.Day, months = (sbyte) date.Month, years = (short) date.Year };
        }
    }
}
