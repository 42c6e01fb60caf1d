/*
 * The user's unit choices for temperature, wind and pressure, read by each decode.
 */
namespace Weather
{
    public class ClassOptions
    {
        public enum WIND_UNITS { BEAUFORT, MS, MH, KNOTS, KMH }
        public enum PRESSURE_UNITS { ATM, HPA, INHG, MMHG }

        public int temp_unit = (int)ClassTemperature.UNITS.FAHRENHEIT;
        public WIND_UNITS wind_unit = WIND_UNITS.MH;
        public PRESSURE_UNITS pressure_unit = PRESSURE_UNITS.INHG;
    }
}
