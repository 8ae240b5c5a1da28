/*
 * Tracks progress as a current value within a start-end range, plus a caption. Changed is raised
 * with CURRENT or CAPTION whenever Set, Increase, Init or the caption setter runs. The range
 * defaults to 0 to 100; Init replaces it and moves the current value to the start.
 */
namespace Kernel.dotnet.wrapper
{
    public class ReportProgress
    {
        private string _caption;
        private double _current;
        private double _start;
        private double _end;
        /// <summary>
        /// Invoked with ?., so updates work with no subscribers; any handlers run synchronously
        /// inside the call that changed the value.
        /// </summary>
        public virtual event OnReportProgressChanged Changed;

        public delegate void OnReportProgressChanged(ChangedEvent changedEvent);
        
        public enum ChangedEvent
        {
            CURRENT,
            CAPTION
        }

        public double Start() {
            return _start;
        }

        public double End() {
            return _end;
        }

        public double Current() {
            return _current;
        }

        public void Caption(string caption)
        {
            _caption = caption;
            Changed?.Invoke(ChangedEvent.CAPTION);
        }

        public string Caption() {
            return _caption;
        }

        public void Init(double start, double end)
        {
            _start = start;
            _end = end;
            // Going through Set clamps the start and raises CURRENT, so Init notifies any
            // subscribers even when the value is unchanged.
            Set(start);
        }

        public void Set(double val)
        {
            _current = val;
            // The end is checked first. With start 0 and end 100, Set(150) stores 100 and Set(-5)
            // stores 0.
            if (val > _end)
            {
                _current = _end;
            }
            else if (val < _start)
            {
                _current = _start;
            }

            Changed?.Invoke(ChangedEvent.CURRENT);
        }

        public void Increase(double val = 1)
        {
            _current += val;
            // Only the upper bound is enforced here, so a negative val can move current below
            // start.
            if (_current > _end)
            {
                _current = _end;
            }

            Changed?.Invoke(ChangedEvent.CURRENT);
        }

        public double Percentage()
        {
            // A zero end returns 0 instead of dividing by zero.
            if (_end == 0)
            {
                return 0;
            }

            if (_current > _end)
            {
                return 100;
            }
            // The percentage is measured from 0, not from start: with start 50, end 200 and
            // current 100 the result is 50.
            return (_current*100)/ _end;
        }

        public ReportProgress() {
            _current = 0;
            _start = 0;
            _end = 100;
        }

    }
}
