/*
 * Models one tray pan in a pre-weigh list: whether it is selected and available, its measured
 * weight, tray number, state and sensor position. Every setter stores a new value and raises
 * PropertyChanged with the property's name only when the value actually differs, so repeated equal
 * assignments stay silent. TrayNumber can be set only through the constructor. Status starts as
 * PreWgtStateDone; the other fields start at their defaults.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using CalroVex.InstrumentSupport;
using CalroVex.InstrumentSupport.TrayAndPans;

namespace CalroVex.InstrumentMercuryTypesSdt.Statuses
{
    public class PreWeighPan : IPreWeighPan, INotifyPropertyChanged
    {
        public PreWeighPan() { }

        /// <summary>
        /// Assigns through the property setters, which raise PropertyChanged; a new object has no
        /// subscribers yet, so none are notified.
        /// </summary>
        public PreWeighPan(bool isSelected, bool available, double measuredWeight, int trayNumber)
        {
            Available = available;
            MeasuredWeightMg = measuredWeight;
            IsSelected = isSelected;
            TrayNumber = trayNumber;
        }

        private bool _available = false;
        public bool Available 
        { 
            get
            {
                return _available;
            }
            set
            {
                if (value != _available)
                {
                    _available = value;
                    RaisePropertyChanged();
                }
            }
        }

        private double _measuredWeightMg = 0.0;
        /// <summary>
        /// Compared with != on doubles, so assigning the same weight raises nothing, but assigning
        /// NaN raises an event each time, because NaN never equals itself.
        /// </summary>
        public double MeasuredWeightMg
        {
            get
            {
                return _measuredWeightMg;
            }
            set
            {
                if (value != _measuredWeightMg)
                {
                    _measuredWeightMg = value;
                    RaisePropertyChanged();
                }
            }
        }

        private bool _isSelected = false;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    RaisePropertyChanged();
                }
            }
        }

        private int _trayNumber;
        public int TrayNumber
        {
            get
            {
                return _trayNumber;
            }
            // The setter is private, so only the constructor sets the tray number; the
            // parameterless constructor leaves it 0.
            private set
            {
                if (value != _trayNumber)
                {
                    _trayNumber = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        /// <summary>
        /// Status starts as PreWgtStateDone; the first assignment of any other state raises
        /// PropertyChanged.
        /// </summary>
        private PreWeightState _status = PreWeightState.PreWgtStateDone;
        public PreWeightState Status 
        { 
            get 
            { 
                return _status; 
            }
            set 
            {
                if (value != _status)
                {
                    _status = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        private MercurySensorLocation _sensorLocation;

        /// <summary>
        /// This property is stored in _sensorLocation; events carry the property name
        /// SensorPosition, not the field name.
        /// </summary>
        public MercurySensorLocation SensorPosition
        {
            get
            {
                return _sensorLocation;
            }
            set
            {
                if (_sensorLocation != value)
                {
                    _sensorLocation = value;
                    RaisePropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged; 

        /// <summary>
        /// CallerMemberName fills in the calling property's name. Copying the handler to a local
        /// first means an unsubscribe between the null check and the call cannot cause a null
        /// invocation.
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName]string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public override string ToString()
        {
            // For example, tray 4, selected, available, 12.5 mg and Done gives "PreWeighPan:
            // Number 4, Selected True, Available True, Weight12.5, Status" followed by the status
            // value.
            return $"PreWeighPan: Number {TrayNumber}, Selected {IsSelected}, Available {Available}, Weight{MeasuredWeightMg}, Status {Status}";
        }

    }
}
