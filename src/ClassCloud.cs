/*
 * One cloud group of a report: its cover (FEW, SCT, BKN, OVC, VV, or a clear form such as CLR).
 * get_sky_image picks the widget's sky picture from it, the report's weather and the daylight.
 */
using System;
using System.Text.RegularExpressions;

namespace Weather
{
    public class ClassCloud
    {
        public string cover;

        public ClassCloud(string cover)
        {
            this.cover = cover;
        }

        /// <summary>
        /// The name of the sky picture, e.g. "rain.png": weather in the report comes first
        /// (thunder, then snow and ice, rain, fog and haze), then the cover, by day or by night at
        /// the station for cover that leaves the sky visible.
        /// </summary>
        public string get_sky_image(string str_metar, int gmt, double latitude, double longitude)
        {
            ClassMetar mt = new ClassMetar();
            mt.decode_metar(str_metar);

            string weather = mt.str_weather;
            if (weather.Contains("TS"))
                return "thunderstorm.png";
            if (Regex.IsMatch(weather, "SN|SG|IC|PL|GR|GS"))
                return "snow.png";
            if (Regex.IsMatch(weather, "RA|DZ|UP"))
                return "rain.png";
            if (Regex.IsMatch(weather, "FG|BR|HZ|FU"))
                return "fog.png";

            if (cover == "BKN" || cover == "OVC" || cover == "VV")
                return "cloudy.png";

            bool b_day = is_day(mt.report_time, gmt, latitude, longitude);
            if (cover == "FEW" || cover == "SCT")
                return b_day ? "partlycloudy_day.png" : "partlycloudy_night.png";
            return b_day ? "sunny.png" : "clear_night.png";
        }

        /// <summary>
        /// True when the sun is above the horizon at the station: the half-day length follows from
        /// the sun's declination on the local date and the latitude, around local solar noon.
        /// </summary>
        private static bool is_day(DateTime utc, int gmt, double latitude, double longitude)
        {
            DateTime local = utc.AddHours(gmt);
            double rad = Math.PI / 180;
            double declination = 23.44 * Math.Sin(2 * Math.PI * (284 + local.DayOfYear) / 365.0);
            double cos_hour_angle = -Math.Tan(latitude * rad) * Math.Tan(declination * rad);
            double half_day = Math.Acos(Math.Max(-1, Math.Min(1, cos_hour_angle))) / rad / 15;

            double from_noon = local.TimeOfDay.TotalHours - (12 + gmt - longitude / 15);
            from_noon = (from_noon + 36) % 24 - 12;
            return Math.Abs(from_noon) < half_day;
        }
    }
}
