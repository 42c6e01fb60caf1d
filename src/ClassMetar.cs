/*
 * Decodes one METAR report line: observation time, wind, visibility, cloud groups, weather codes,
 * temperature and dew point, and altimeter setting; everything after RMK is left out. Relative
 * humidity, heat index and wind chill are worked out from the decoded values. Groups missing from
 * the report leave their b_no_data flag set, their temperature unset or their list empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Weather
{
    public class ClassMetar
    {
        public string str_metar = "";
        /// <summary>
        /// Observation time in UTC; DateTime.MinValue when the report has no time group.
        /// </summary>
        public DateTime report_time = DateTime.MinValue;
        public ClassTemperatures temperature = new ClassTemperatures();
        public ClassHumidity humidity = new ClassHumidity();
        public ClassWind wind = new ClassWind();
        public List<ClassVisibility> visibility_array = new List<ClassVisibility>();
        public List<ClassCloud> clouds_array = new List<ClassCloud>();
        public ClassPressure pressure = new ClassPressure();
        /// <summary>
        /// Present weather groups such as "-RA" or "+TSRA", each followed by a space.
        /// </summary>
        public string str_weather = "";

        public void decode_metar(string metar)
        {
            str_metar = metar.Trim();

            // Groups are matched between spaces, so the body is padded with one on each side.
            string s = " " + str_metar + " ";
            int rmk = s.IndexOf(" RMK ");
            if (rmk >= 0)
                s = s.Substring(0, rmk + 1);

            //time: day, hour and minute
            Match m = Regex.Match(s, @" (\d\d)(\d\d)(\d\d)Z ");
            if (m.Success)
                report_time = get_report_time(DateTime.UtcNow, number(m.Groups[1]), number(m.Groups[2]), number(m.Groups[3]));

            //wind: direction or VRB, speed, gusts, unit; 00000KT is calm
            m = Regex.Match(s, @" (\d{3}|VRB)(\d{2,3})(G\d{2,3})?(KT|MPS|KMH) ");
            if (m.Success)
            {
                wind.b_no_data = false;
                wind.direction = (m.Groups[1].Value == "VRB") ? -1 : number(m.Groups[1]);
                double speed = number(m.Groups[2]);
                if (m.Groups[4].Value == "KT")
                    wind.speed.Ms = speed * ClassSpeed.MS_PER_KNOT;
                else if (m.Groups[4].Value == "KMH")
                    wind.speed.Ms = speed / 3.6;
                else
                    wind.speed.Ms = speed;
            }

            //visibility: statute miles, whole and/or fraction, M for less than, P for more than
            m = Regex.Match(s, @" [MP]?(?:(\d+) )?(\d+)(?:/(\d+))?SM ");
            if (m.Success)
            {
                double miles = number(m.Groups[2]);
                if (m.Groups[3].Success)
                    miles /= number(m.Groups[3]);
                if (m.Groups[1].Success)
                    miles += number(m.Groups[1]);
                visibility_array.Add(new ClassVisibility(miles * ClassLength.METRES_PER_MILE));
            }
            else
            {
                // metres, 9999 meaning 10 km or more; CAVOK also means 10 km or more
                m = Regex.Match(s, @" (\d{4})(NDV)? ");
                if (m.Success)
                    visibility_array.Add(new ClassVisibility(number(m.Groups[1])));
                else if (s.Contains(" CAVOK "))
                    visibility_array.Add(new ClassVisibility(10000));
            }

            //clouds: cover, height in hundreds of feet, cloud type; or one of the clear forms
            foreach (Match c in Regex.Matches(s, @" (FEW|SCT|BKN|OVC|VV|CLR|SKC|NSC|NCD|CAVOK)(\d{3}|///)?(CB|TCU)?(?= )"))
            {
                clouds_array.Add(new ClassCloud(c.Groups[1].Value));
            }

            //present weather: intensity or vicinity, then descriptor and phenomenon codes
            foreach (Match w in Regex.Matches(s, @" ((?:[-+]|VC)?(?:MI|PR|BC|DR|BL|SH|TS|FZ|DZ|RA|SN|SG|IC|PL|GR|GS|UP|BR|FG|FU|VA|DU|SA|HZ|PY|PO|SQ|FC|SS|DS)+)(?= )"))
            {
                str_weather += w.Groups[1].Value + " ";
            }

            //temperature and dew point in Celsius, M for minus
            m = Regex.Match(s, @" (M?\d\d)/(M?\d\d)? ");
            if (m.Success)
            {
                temperature.current.Celsius = celsius(m.Groups[1].Value);
                if (m.Groups[2].Success)
                    temperature.dew.Celsius = celsius(m.Groups[2].Value);
            }

            //altimeter: A in hundredths of inches of mercury, Q in hectopascals
            m = Regex.Match(s, @" ([AQ])(\d{4}) ");
            if (m.Success)
            {
                pressure.b_no_data = false;
                pressure.Hpa = (m.Groups[1].Value == "A") ? number(m.Groups[2]) / 100.0 * ClassPressure.HPA_PER_INHG : number(m.Groups[2]);
            }

            if (temperature.current.is_set() && temperature.dew.is_set())
            {
                // Magnus formula: vapour pressure at the dew point over that at the temperature
                humidity.relative = 100 * Math.Exp(17.625 * temperature.dew.Celsius / (243.04 + temperature.dew.Celsius))
                                        / Math.Exp(17.625 * temperature.current.Celsius / (243.04 + temperature.current.Celsius));

                // heat index (Rothfusz regression), from 80 °F up
                double t = temperature.current.Fahrenheit;
                double rh = humidity.relative;
                if (t >= 80)
                {
                    temperature.heatindex.Fahrenheit = -42.379 + 2.04901523 * t + 10.14333127 * rh - 0.22475541 * t * rh
                        - 0.00683783 * t * t - 0.05481717 * rh * rh + 0.00122874 * t * t * rh
                        + 0.00085282 * t * rh * rh - 0.00000199 * t * t * rh * rh;
                }
            }

            // wind chill (NWS 2001 formula), at 50 °F and below with wind over 3 mph
            double mph = wind.speed.Mileshours;
            if (temperature.current.is_set() && temperature.current.Fahrenheit <= 50 && mph > 3)
            {
                double t = temperature.current.Fahrenheit;
                double v = Math.Pow(mph, 0.16);
                temperature.windchill.Fahrenheit = 35.74 + 0.6215 * t - 35.75 * v + 0.4275 * t * v;
            }
        }

        /// <summary>
        /// The report gives only day, hour and minute: it is taken in the current month, or in the
        /// month before when that would lie more than an hour ahead of now.
        /// </summary>
        private static DateTime get_report_time(DateTime now, int day, int hour, int minute)
        {
            DateTime month = new DateTime(now.Year, now.Month, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan offset = new TimeSpan(day - 1, hour, minute, 0);
            if (month + offset > now.AddHours(1))
                month = month.AddMonths(-1);
            return month + offset;
        }

        private static int number(Group g)
        {
            return int.Parse(g.Value, CultureInfo.InvariantCulture);
        }

        private static double celsius(string value)
        {
            return int.Parse(value.Replace('M', '-'), CultureInfo.InvariantCulture);
        }
    }

    public class ClassTemperatures
    {
        public ClassTemperature current = new ClassTemperature();
        public ClassTemperature dew = new ClassTemperature();
        public ClassTemperature heatindex = new ClassTemperature();
        public ClassTemperature windchill = new ClassTemperature();
    }

    public class ClassHumidity
    {
        public double relative;
    }

    public class ClassWind
    {
        private static readonly string[] compass = { "N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW" };

        public bool b_no_data = true;
        /// <summary>
        /// Degrees the wind blows from; -1 when variable.
        /// </summary>
        public int direction;
        public ClassSpeed speed = new ClassSpeed();

        /// <summary>
        /// A 16-point compass name such as "WSW", or "Calm" or "Variable"; empty without wind data.
        /// </summary>
        public string get_winddir_text()
        {
            if (b_no_data)
                return "";
            if (speed.Ms == 0)
                return "Calm";
            if (direction < 0)
                return "Variable";
            return compass[(int)Math.Round(direction / 22.5) % 16];
        }
    }

    /// <summary>
    /// A speed kept in metres per second; each unit is read rounded to two decimals, so a whole
    /// number given in one unit reads back whole in that unit.
    /// </summary>
    public class ClassSpeed
    {
        public const double MS_PER_KNOT = 1852.0 / 3600;

        public double Ms;

        public double Knots { get { return Math.Round(Ms / MS_PER_KNOT, 2); } }
        public double Kmh { get { return Math.Round(Ms * 3.6, 2); } }
        public double Mileshours { get { return Math.Round(Ms * 3600 / ClassLength.METRES_PER_MILE, 2); } }
        public double Beaufort { get { return Math.Min(12, Math.Round(Math.Pow(Ms / 0.836, 2.0 / 3))); } }
    }

    public class ClassVisibility
    {
        public ClassLength length;

        public ClassVisibility(double metres)
        {
            length = new ClassLength(metres);
        }
    }

    public class ClassLength
    {
        public const double METRES_PER_MILE = 1609.344;

        private double metres;

        public ClassLength(double metres)
        {
            this.metres = metres;
        }

        public double Miles { get { return Math.Round(metres / METRES_PER_MILE, 2); } }
    }

    public class ClassPressure
    {
        public const double HPA_PER_INHG = 33.8639;

        public bool b_no_data = true;
        public double Hpa;

        public double Inhg { get { return Hpa / HPA_PER_INHG; } }
        public double Mmhg { get { return Hpa * 0.750062; } }
        public double Atm { get { return Hpa / 1013.25; } }
    }
}
