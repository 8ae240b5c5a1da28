using System.Collections.ObjectModel;
using std;

namespace Kernel.dotnet.EPD
{
    /// <summary>
    /// Holds the transport names shown in the UI; starts empty.
    /// </summary>
    public class HN_EPDTransportList
    {
        ObservableCollection<string> _transportList;

        public ObservableCollection<string> TransportList
        {
            get { return _transportList; }
            set { _transportList = value; }
        }

        public HN_EPDTransportList()
        {
            _transportList = new ObservableCollection<string>();
        }
    }
}
