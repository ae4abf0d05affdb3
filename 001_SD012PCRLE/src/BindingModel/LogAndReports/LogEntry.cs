/*
 * Holds one logged measurement: the elapsed time, formatted once into text, with U, V and W phase
 * voltage, current and power, plus frequency and total power. The three constructors fill
 * progressively more of these fields. Any field a constructor skips stays 0, so a reader cannot
 * tell an unset value from a measured zero. Every field is readonly and exposed only through a
 * getter.
 */
using System;

namespace SD012_PCR_LE.BindingModel.LogAndReports
{
    public class LogEntry
    {
        private readonly string _time;
        private readonly double _voltageU;
        private readonly double _voltageV;
        private readonly double _voltageW;
        private readonly double _currU;
        private readonly double _currV;
        private readonly double _currW;
        private readonly double _powerU;
        private readonly double _powerV;
        private readonly double _powerW;
        private readonly double _frequency;
        private readonly double _totalpower;

        public LogEntry(TimeSpan time, double voltage, double frequency)
        {
            // The backslashes escape the separators, so 1 day 2 h 3 min 4.5 s becomes
            // "01:02:03:04.500". Days, hours, minutes and seconds are padded to two digits and
            // milliseconds to three.
            _time = time.ToString(@"dd\:hh\:mm\:ss\.fff");
            _voltageU = voltage;
            // Single-voltage entry: V and W read as 0, and so do every current, every power and
            // the total.
            _voltageV = _voltageW = 0;
            _frequency = frequency;
        }

        /// <summary>
        /// Three-phase voltage entry; currents, powers and total power keep their default of 0.
        /// </summary>
        public LogEntry(TimeSpan time, double voltageU, double voltageV, double voltageW, double frequency)
        {
            _time = time.ToString(@"dd\:hh\:mm\:ss\.fff");
            _voltageU = voltageU;
            _voltageV = voltageV;
            _voltageW = voltageW;
            _frequency = frequency;
        }

        /// <summary>
        /// Full entry: every field is set from its argument, in the same order as the fields are
        /// declared.
        /// </summary>
        public LogEntry(TimeSpan time, double voltageU, double voltageV, double voltageW, double currU, double currV, double currW, double powerU, double powerV, double powerW, double frequency, double totalpower)
        {
            _time = time.ToString(@"dd\:hh\:mm\:ss\.fff");
            _voltageU = voltageU;
            _voltageV = voltageV;
            _voltageW = voltageW;
            _currU = currU;
            _currV = currV;
            _currW = currW;
            _powerU = powerU;
            _powerV = powerV;
            _powerW = powerW;
            _frequency = frequency;
            _totalpower = totalpower;
        }

        /// <summary>
        /// Returned as the preformatted string, not a TimeSpan. Its fixed-width fields sort in time
        /// order only while days stay below 100, since 100 days widens "dd" to three digits.
        /// </summary>
        public string Time
        {
            get { return _time; }
        }

        public double VoltageU
        {
            get { return _voltageU; }
        }

        public double VoltageV
        {
            get { return _voltageV; }
        }

        public double VoltageW
        {
            get { return _voltageW; }
        }

        public double CurrU
        {
            get { return _currU; }
        }

        public double CurrV
        {
            get { return _currV; }
        }

        public double CurrW
        {
            get { return _currW; }
        }

        public double PowerU
        {
            get { return _powerU; }
        }

        public double PowerV
        {
            get { return _powerV; }
        }

        public double PowerW
        {
            get { return _powerW; }
        }

        public double Frequency
        {
            get { return _frequency; }
        }

        public double Totalpower
        {
            get { return _totalpower; }
        }
    }
}
