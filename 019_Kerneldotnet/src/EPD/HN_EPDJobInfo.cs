/*
 * Plain holder of four strings describing a job item (file name, job number, job item number and
 * description), each an empty string until set; HN_EPDManager keeps these in its print list and
 * passes one with each job item selection event.
 */
using std;

namespace Kernel.dotnet.EPD
{
    public class HN_EPDJobInfo
    {
        string _fileName = "";
        string _jobNumber = "";
        string _jobItemNumber = "";
        string _description = "";

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public string JobNumber
        {
            get { return _jobNumber; }
            set { _jobNumber = value; }
        }

        public string JobItemNumber
        {
            get { return _jobItemNumber; }
            set { _jobItemNumber = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public HN_EPDJobInfo() { }
    }
}
