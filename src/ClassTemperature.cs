/*
 * One temperature, kept in degrees Fahrenheit. A temperature that was never set reads 0 °F and
 * is_set() tells it apart; heat index and wind chill stay that way where they do not apply.
 */
using System;

namespace Weather
{
    public class ClassTemperature
    {
        public enum UNITS { CELSIUS, FAHRENHEIT }

        private double fahrenheit;
        private bool b_set;

        public double Fahrenheit
        {
            get { return fahrenheit; }
            set { fahrenheit = value; b_set = true; }
        }

        public double Celsius
        {
            get { return (fahrenheit - 32) * 5 / 9; }
            set { Fahrenheit = value * 9 / 5 + 32; }
        }

        public bool is_set()
        {
            return b_set;
        }

        /// <summary>
        /// Whole degrees followed by the unit letter, e.g. "21C"; with b_degree_sign, "21°C".
        /// </summary>
        public string get_string(UNITS unit, bool b_degree_sign)
        {
            double value = (unit == UNITS.CELSIUS) ? Celsius : Fahrenheit;
            return Math.Round(value).ToString("0") + (b_degree_sign ? "°" : "") + (unit == UNITS.CELSIUS ? "C" : "F");
        }
    }
}
