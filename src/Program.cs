/*
 * Holds the in-memory I/O state for a monitor view and a simulation view, plus two plain boolean
 * holders. MonitorData and SimulationData each own one RUN entry, one INIT entry and fixed-size
 * arrays of per-point objects for IN, OUT, FLAG, Ether, old multi ON/OFF and new multi. These
 * arrays are allocated and filled in the constructors. The per-point classes MonitorIO and
 * SimulationIO raise PropertyChanged from every setter, so WPF bindings can follow a point's
 * changes. The container classes only hand out their objects and arrays, and
 * SimulationOperation_IO and MultiSettingWindowOpen raise no notifications at all.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows;
using System.Linq;


namespace RalleRia
{
    /// <summary>
    /// Container for the monitor-side point objects; each array is sized by a Common count, so
    /// valid indexes for a kind run from 0 to that count minus one.
    /// </summary>
    public class MonitorData
    {

        private MonitorIO _RUNMonitorIO = new MonitorIO();
        private MonitorIO _INITMonitorIO = new MonitorIO();
        private MonitorIO[] _INMonitorIO = new MonitorIO[Common.IN_NUM];
        private MonitorIO[] _OUTMonitorIO = new MonitorIO[Common.OUT_NUM];
        private MonitorIO[] _FLAGMonitorIO = new MonitorIO[Common.FLAG_NUM];
        private MonitorIO[] _EtherMonitorIO = new MonitorIO[Common.ETHER_NUM];
        private MonitorIO[] _OldMultiMonitorIO_ON = new MonitorIO[Common.OLDMULTI_NUM];
        private MonitorIO[] _OldMultiMonitorIO_OFF = new MonitorIO[Common.OLDMULTI_NUM];
        private MonitorIO[] _NewMultiMonitorIO = new MonitorIO[Common.OLDMULTI_NUM];

        /// <summary>
        /// Puts a separate MonitorIO in each slot, so every point carries its own state and its own
        /// PropertyChanged event; a view bound to one slot is not refreshed by writes to another.
        /// </summary>
        public MonitorData()
        {
            _RUNMonitorIO = new MonitorIO();
            _INITMonitorIO = new MonitorIO();

            for (int i = 0; i < Common.IN_NUM; ++i)
            {
                _INMonitorIO[i] = new MonitorIO();
            }
            for (int i = 0; i < Common.OUT_NUM; ++i)
            {
                _OUTMonitorIO[i] = new MonitorIO();
            }
            for (int i = 0; i < Common.FLAG_NUM; ++i)
            {
                _FLAGMonitorIO[i] = new MonitorIO();
            }
            for (int i = 0; i < Common.ETHER_NUM; ++i)
            {
                _EtherMonitorIO[i] = new MonitorIO();
            }
            for (int i = 0; i < Common.OLDMULTI_NUM; ++i)
            {
                _OldMultiMonitorIO_ON[i] = new MonitorIO();
            }
            for (int i = 0; i < Common.OLDMULTI_NUM; ++i)
            {
                _OldMultiMonitorIO_OFF[i] = new MonitorIO();
            }
            for (int i = 0; i < Common.NEWMULTI_NUM; ++i)
            {
                _NewMultiMonitorIO[i] = new MonitorIO();
            }

        }

        /// <summary>
        /// CallerMemberName fills in the calling member's name when none is passed; the
        /// null-conditional invoke does nothing when there are no subscribers.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged for an explicit name, returning early when nothing is subscribed
        /// so a null delegate is never invoked.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Copies the delegate to a local first, so the null check and the call both use the same
        /// handler list.
        /// </summary>
        private void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        /// <summary>
        /// RUN and INIT are single points, not arrays. Assigning one replaces the object without
        /// raising any event, so bindings that held the old instance keep watching it.
        /// </summary>
        public MonitorIO RUNMonitorIO
        {
            set { _RUNMonitorIO = value; }
            get { return _RUNMonitorIO; }
        }
        public MonitorIO INITMonitorIO
        {
            set { _INITMonitorIO = value; }
            get { return _INITMonitorIO; }
        }
        /// <summary>
        /// The getter returns the live array. Writing an element's properties notifies through that
        /// element's MonitorIO, but replacing an element or the whole array raises nothing.
        /// </summary>
        public MonitorIO[] INMonitorIO
        {
            set { _INMonitorIO = value; }
            get { return _INMonitorIO; }
        }
        public MonitorIO[] OUTMonitorIO
        {
            set { _OUTMonitorIO = value; }
            get { return _OUTMonitorIO; }
        }
        public MonitorIO[] FLAGMonitorIO
        {
            set { _FLAGMonitorIO = value; }
            get { return _FLAGMonitorIO; }
        }
        public MonitorIO[] EtherMonitorIO
        {
            set { _EtherMonitorIO = value; }
            get { return _EtherMonitorIO; }
        }
        public MonitorIO[] OldMultiMonitorIO_ON
        {
            set { _OldMultiMonitorIO_ON = value; }
            get { return _OldMultiMonitorIO_ON; }
        }
        public MonitorIO[] OldMultiMonitorIO_OFF
        {
            set { _OldMultiMonitorIO_OFF = value; }
            get { return _OldMultiMonitorIO_OFF; }
        }
        public MonitorIO[] NewMultiMonitorIO
        {
            set { _NewMultiMonitorIO = value; }
            get { return _NewMultiMonitorIO; }
        }
        /// <summary>
        /// MonitorData does not list INotifyPropertyChanged among its interfaces, so this event is
        /// reachable only by code that subscribes to it directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// One monitored point: its on/off state, timer values, a count, forced-output and on-condition
    /// flags, and two visibility values for the view. Each setter stores the value and then
    /// notifies under a fixed string name.
    /// </summary>
    public class MonitorIO : INotifyPropertyChanged
    {

        private bool _ioState = false;
        /// <summary>
        /// The timer fields have no initializer, so they start at 0.0.
        /// </summary>
        private double _timer;
        private double _OnTimer;
        private double _OffTimer1;
        private double _OffTimer2;
        private int _count = 0;
        private bool _forcedOutput = false;
        private bool _ONCondition = false;
        /// <summary>
        /// Left at the enum default, Visibility.Visible, while the forced-output indicator below
        /// starts Collapsed.
        /// </summary>
        private System.Windows.Visibility _IO_Lump_Visibility;
        private System.Windows.Visibility _ForcedOutput_Visibility = Visibility.Collapsed;

        public bool IO_State
        {
            // Notifies even when the new value equals the old one, so writing the same state again
            // still raises PropertyChanged.
            set { _ioState = value; OnPropertyChanged("IO_State"); }
            get { return _ioState; }
        }
        public double Timer
        {
            set { _timer = value; OnPropertyChanged("Timer"); }
            get { return _timer; }
        }
        public double ONTimer
        {
            set { _OnTimer = value; OnPropertyChanged("ONTimer"); }
            get { return _OnTimer; }
        }
        public double OFFTimer1
        {
            set { _OffTimer1 = value; OnPropertyChanged("OFFTimer1"); }
            get { return _OffTimer1; }
        }
        public double OFFTimer2
        {
            set { _OffTimer2 = value; OnPropertyChanged("OFFTimer2"); }
            get { return _OffTimer2; }
        }
        /// <summary>
        /// The string passed must match the property name exactly, or bindings on Count will not
        /// refresh.
        /// </summary>
        public int Count
        {
            set { _count = value; OnPropertyChanged("Count"); }
            get { return _count; }
        }

        public bool ForcedOutput
        {
            set { _forcedOutput = value; OnPropertyChanged("ForcedOutput"); }
            get { return _forcedOutput; }
        }

        public bool ONCondition
        {
            set { _ONCondition = value; OnPropertyChanged("ONCondition"); }
            get { return _ONCondition; }
        }

        public System.Windows.Visibility IO_Lump_Visibility
        {
            set { _IO_Lump_Visibility = value; OnPropertyChanged("IO_Lump_Visibility"); }
            get { return _IO_Lump_Visibility; }
        }
        public System.Windows.Visibility ForcedOutput_Visibility
        {
            set { _ForcedOutput_Visibility = value; OnPropertyChanged("ForcedOutput_Visibility"); }
            get { return _ForcedOutput_Visibility; }
        }

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Used by every setter in this class; when nothing is subscribed, a set only stores the
        /// value.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Plain input snapshot for a simulation: a RUN flag and IN and Ether flag arrays, all false at
    /// start. Nothing here notifies, so readers have to poll it.
    /// </summary>
    public class SimulationOperation_IO
    {

        private bool _RUN = false;
        /// <summary>
        /// Enumerable.Repeat followed by ToArray yields IN_NUM entries, all false.
        /// </summary>
        private bool[] _IN = Enumerable.Repeat(false, Common.IN_NUM).ToArray();
        private bool[] _Ether = Enumerable.Repeat(false, Common.ETHER_NUM).ToArray();
        public bool RUN
        {
            set { _RUN = value; }
            get { return _RUN; }
        }
        /// <summary>
        /// Assigning replaces the array reference, and any length passes. Code that loops to
        /// Common.IN_NUM needs the new array to be at least that long.
        /// </summary>
        public bool[] IN
        {
            set { _IN = value; }
            get { return _IN; }
        }
        public bool[] Ether
        {
            set { _Ether = value; }
            get { return _Ether; }
        }
    }

    /// <summary>
    /// Simulation-side counterpart of MonitorData, with the same layout of RUN, INIT and per-kind
    /// arrays, but holding SimulationIO objects.
    /// </summary>
    public class SimulationData
    {

        private SimulationIO _RUNSimulationIO = new SimulationIO();
        private SimulationIO _INITSimulationIO = new SimulationIO();
        private SimulationIO[] _INSimulationIO = new SimulationIO[Common.IN_NUM];
        private SimulationIO[] _OUTSimulationIO = new SimulationIO[Common.OUT_NUM];
        private SimulationIO[] _FLAGSimulationIO = new SimulationIO[Common.FLAG_NUM];
        private SimulationIO[] _EtherSimulationIO = new SimulationIO[Common.ETHER_NUM];
        private SimulationIO[] _OldMultiSimulationIO_ON = new SimulationIO[Common.OLDMULTI_NUM];
        private SimulationIO[] _OldMultiSimulationIO_OFF = new SimulationIO[Common.OLDMULTI_NUM];
        private SimulationIO[] _NewMultiSimulationIO = new SimulationIO[Common.OLDMULTI_NUM];

        /// <summary>
        /// Gives each slot its own SimulationIO, so every simulated point changes and notifies on
        /// its own.
        /// </summary>
        public SimulationData()
        {
            _RUNSimulationIO = new SimulationIO();
            _INITSimulationIO = new SimulationIO();

            for (int i = 0; i < Common.IN_NUM; ++i)
            {
                _INSimulationIO[i] = new SimulationIO();
            }
            for (int i = 0; i < Common.OUT_NUM; ++i)
            {
                _OUTSimulationIO[i] = new SimulationIO();
            }
            for (int i = 0; i < Common.FLAG_NUM; ++i)
            {
                _FLAGSimulationIO[i] = new SimulationIO();
            }
            for (int i = 0; i < Common.ETHER_NUM; ++i)
            {
                _EtherSimulationIO[i] = new SimulationIO();
            }
            for (int i = 0; i < Common.OLDMULTI_NUM; ++i)
            {
                _OldMultiSimulationIO_ON[i] = new SimulationIO();
            }
            for (int i = 0; i < Common.OLDMULTI_NUM; ++i)
            {
                _OldMultiSimulationIO_OFF[i] = new SimulationIO();
            }
            for (int i = 0; i < Common.NEWMULTI_NUM; ++i)
            {
                _NewMultiSimulationIO[i] = new SimulationIO();
            }

        }

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        /// <summary>
        /// Replaces the RUN object without notification; bindings that took the old object keep it.
        /// </summary>
        public SimulationIO RUNSimulationIO
        {
            set { _RUNSimulationIO = value; }
            get { return _RUNSimulationIO; }
        }
        public SimulationIO INITSimulationIO
        {
            set { _INITSimulationIO = value; }
            get { return _INITSimulationIO; }
        }
        /// <summary>
        /// Returns the live array, so callers change points in place through their properties
        /// rather than by replacing elements.
        /// </summary>
        public SimulationIO[] INSimulationIO
        {
            set { _INSimulationIO = value; }
            get { return _INSimulationIO; }
        }
        public SimulationIO[] OUTSimulationIO
        {
            set { _OUTSimulationIO = value; }
            get { return _OUTSimulationIO; }
        }
        public SimulationIO[] FLAGSimulationIO
        {
            set { _FLAGSimulationIO = value; }
            get { return _FLAGSimulationIO; }
        }
        public SimulationIO[] EtherSimulationIO
        {
            set { _EtherSimulationIO = value; }
            get { return _EtherSimulationIO; }
        }
        public SimulationIO[] OldMultiSimulationIO_ON
        {
            set { _OldMultiSimulationIO_ON = value; }
            get { return _OldMultiSimulationIO_ON; }
        }
        public SimulationIO[] OldMultiSimulationIO_OFF
        {
            set { _OldMultiSimulationIO_OFF = value; }
            get { return _OldMultiSimulationIO_OFF; }
        }
        public SimulationIO[] NewMultiSimulationIO
        {
            set { _NewMultiSimulationIO = value; }
            get { return _NewMultiSimulationIO; }
        }

        /// <summary>
        /// SimulationData does not list INotifyPropertyChanged among its interfaces, so this event
        /// is reachable only by direct subscription.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }


    /// <summary>
    /// Per-point simulation state with the same state, timer and count members as MonitorIO, but
    /// without the forced-output, on-condition and visibility members. Each setter stores the value
    /// and then notifies under a fixed string name.
    /// </summary>
    public class SimulationIO : INotifyPropertyChanged
    {

        private bool _ioState = false;
        private double _timer;
        private double _OnTimer;
        private double _OffTimer1;
        private double _OffTimer2;
        private int _count = 0;

        public bool IO_State
        {
            // Raises PropertyChanged on every assignment, whether or not the value changed.
            set { _ioState = value; OnPropertyChanged("IO_State"); }
            get { return _ioState; }
        }
        public double Timer
        {
            set { _timer = value; OnPropertyChanged("Timer"); }
            get { return _timer; }
        }
        public double ONTimer
        {
            set { _OnTimer = value; OnPropertyChanged("ONTimer"); }
            get { return _OnTimer; }
        }
        public double OFFTimer1
        {
            set { _OffTimer1 = value; OnPropertyChanged("OFFTimer1"); }
            get { return _OffTimer1; }
        }
        public double OFFTimer2
        {
            set { _OffTimer2 = value; OnPropertyChanged("OFFTimer2"); }
            get { return _OffTimer2; }
        }
        /// <summary>
        /// Starts at 0. Any int is stored as given, negative values included.
        /// </summary>
        public int Count
        {
            set { _count = value; OnPropertyChanged("Count"); }
            get { return _count; }
        }

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Every setter here goes through this method; with no subscribers it returns before
        /// building event args.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Takes a ready-made args object and invokes a local copy of the delegate, so the handler
        /// list cannot change between the check and the call.
        /// </summary>
        private void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// One flag per old-multi index and one per new-multi index, all false at start. Setting a
    /// property replaces the array, writing an element changes it in place, and neither raises a
    /// notification.
    /// </summary>
    public class MultiSettingWindowOpen
    {

        /// <summary>
        /// Sized by OLDMULTI_NUM, so an index i is valid for 0 ≤ i &lt; OLDMULTI_NUM.
        /// </summary>
        private bool[] _OldMulti_Open = Enumerable.Repeat(false, Common.OLDMULTI_NUM).ToArray();
        private bool[] _NewMulti_Open = Enumerable.Repeat(false, Common.NEWMULTI_NUM).ToArray();

        public bool[] OldMulti_Open
        {
            set { _OldMulti_Open = value; }
            get { return _OldMulti_Open; }
        }
        /// <summary>
        /// Sized by NEWMULTI_NUM at start. A replacement array can have any length, so index checks
        /// should use the array's own Length.
        /// </summary>
        public bool[] NewMulti_Open
        {
            set { _NewMulti_Open = value; }
            get { return _NewMulti_Open; }
        }
    }

}
