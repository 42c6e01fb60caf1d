/*
 * Decodes METAR report texts through ClassMetar and checks what each group yields: wind in several
 * units with its compass text, visibility, temperatures with humidity and wind chill, pressure,
 * report time and sky picture. Each test decodes into a fresh object through Decode, so no values
 * carry from one report to the next.
 */
using System;
using Xunit;

namespace Weather.Tests
{
    /// <summary>
    /// The decoder's rules, a group of report forms each.
    /// </summary>
    public class ClassMetarTests
    {
        static ClassMetar Decode(string metar)
        {
            ClassMetar mt = new ClassMetar();
            mt.decode_metar(metar);
            return mt;
        }

        [Fact]
        public void Wind_forms()
        {
            // Direction 247, mean 12 kt, gust 20 kt: the speed keeps the mean, so 12 kt is 13.81
            // mph and Beaufort force 4, and 247 degrees falls in the WSW sector.
            ClassMetar gusts = Decode("KBOS 181854Z 24712G20KT 10SM CLR 10/05 A3012");
            Assert.Equal(12, gusts.wind.speed.Knots);
            Assert.Equal(13.81, gusts.wind.speed.Mileshours);
            Assert.Equal(4, gusts.wind.speed.Beaufort);
            Assert.Equal("WSW", gusts.wind.get_winddir_text());

            // MPS and KMH groups keep their speed in the unit given; VRB and an all-zero group
            // give Variable and Calm instead of a compass point.
            Assert.Equal(5, Decode("PANC 181953Z 05005MPS 9999 BKN030 M12/M17 Q1021").wind.speed.Ms);
            Assert.Equal(36, Decode("LFPG 181953Z 35036KMH 9999 FEW030 10/05 Q1021").wind.speed.Kmh);
            Assert.Equal("Variable", Decode("KPHX 181951Z VRB03KT 10SM CLR 18/M03 A3008").wind.get_winddir_text());
            Assert.Equal("Calm", Decode("KPHX 181951Z 00000KT 10SM CLR 18/M03 A3008").wind.get_winddir_text());
        }

        [Fact]
        public void Visibility_forms()
        {
            // Statute miles come whole, as a whole plus a fraction, or as an M-prefixed fraction
            // read as that fraction; 9999 and CAVOK both give 10 km, 6.21 miles.
            Assert.Equal(10, Decode("KBOS 181854Z 27012KT 10SM FEW040 M02/M09 A3012").visibility_array[0].length.Miles);
            Assert.Equal(1.5, Decode("KDEN 181953Z 36010KT 1 1/2SM -SN OVC008 M04/M06 A3021").visibility_array[0].length.Miles);
            Assert.Equal(0.25, Decode("KDEN 181953Z 36010KT M1/4SM +SN VV002 M04/M06 A3021").visibility_array[0].length.Miles);
            Assert.Equal(6.21, Decode("PANC 181953Z 05005MPS 9999 BKN030 M12/M17 Q1021").visibility_array[0].length.Miles);
            Assert.Equal(6.21, Decode("LFPG 181953Z 35010KT CAVOK 10/05 Q1021").visibility_array[0].length.Miles);
        }

        [Fact]
        public void Negative_temperatures_humidity_and_wind_chill()
        {
            // M marks a value below zero: M05 is -5 °C, and M12 is -12 °C or 10.4 °F, printed as
            // 10F; the pair gives 58% relative humidity.
            ClassMetar mt = Decode("KORD 181951Z 31015KT 10SM OVC025 M05/M12 A3025");

            Assert.Equal("-5C", mt.temperature.current.get_string(ClassTemperature.UNITS.CELSIUS, false));
            Assert.Equal("10F", mt.temperature.dew.get_string(ClassTemperature.UNITS.FAHRENHEIT, false));
            Assert.Equal(58, Math.Round(mt.humidity.relative));
            // 23 °F with 17.3 mph of wind
            Assert.Equal(9, Math.Round(mt.temperature.windchill.Fahrenheit));
            // No heat index is worked out in the cold, so it stays 0.
            Assert.Equal(0, mt.temperature.heatindex.Fahrenheit);
        }

        [Fact]
        public void Missing_groups_and_remarks_leave_no_data()
        {
            // 15/ sets the temperature but no dew point, so humidity stays 0; the wind and
            // pressure groups come after RMK and are not decoded.
            ClassMetar mt = Decode("KXXX 181854Z AUTO 15/ RMK AO2 A3012 27012KT");

            Assert.True(mt.wind.b_no_data);
            Assert.Equal("", mt.wind.get_winddir_text());
            Assert.True(mt.pressure.b_no_data);
            Assert.True(mt.temperature.current.is_set());
            Assert.False(mt.temperature.dew.is_set());
            Assert.Equal(0, mt.humidity.relative);
            Assert.Empty(mt.visibility_array);
            Assert.Empty(mt.clouds_array);
            Assert.False(Decode("KXXX 181854Z AUTO").temperature.current.is_set());
        }

        [Fact]
        public void Pressure_from_inches_or_hectopascals()
        {
            // A2992 is 29.92 inHg, about 1013 hPa or 1 atm; Q1021 is 1021 hPa, about 766 mmHg.
            ClassMetar inches = Decode("KBOS 181854Z 27012KT 10SM FEW040 M02/M09 A2992");
            Assert.Equal(29.92, Math.Round(inches.pressure.Inhg, 2));
            Assert.Equal(1013, Math.Round(inches.pressure.Hpa));
            Assert.Equal(1, Math.Round(inches.pressure.Atm));

            ClassMetar hpa = Decode("PANC 181953Z 05005MPS 9999 BKN030 M12/M17 Q1021");
            Assert.Equal(1021, hpa.pressure.Hpa);
            Assert.Equal(766, Math.Round(hpa.pressure.Mmhg));
        }

        [Fact]
        public void Report_time_is_never_more_than_an_hour_ahead()
        {
            // The ddHHmm group carries only day and time: one two hours back comes out to the
            // minute with zero seconds, one three hours ahead is placed before now, and the result
            // is always UTC.
            DateTime now = DateTime.UtcNow;
            DateTime past = now.AddHours(-2);
            DateTime ahead = now.AddHours(3);

            Assert.Equal(new DateTime(past.Year, past.Month, past.Day, past.Hour, past.Minute, 0), Decode("KBOS " + past.ToString("ddHHmm") + "Z 27012KT").report_time);
            Assert.True(Decode("KBOS " + ahead.ToString("ddHHmm") + "Z 27012KT").report_time < now);
            Assert.Equal(DateTimeKind.Utc, Decode("KBOS 010000Z 27012KT").report_time.Kind);
        }

        [Fact]
        public void Sky_picture_by_weather_cover_and_daylight()
        {
            // Phoenix: 19:51 UTC is 12:51 local, 07:51 UTC is 00:51 local
            Assert.Equal("sunny.png", Sky("KPHX 181951Z 00000KT 10SM CLR 18/M03 A3008", -7, 33.43, -112.01));
            Assert.Equal("clear_night.png", Sky("KPHX 180751Z 00000KT 10SM CLR 08/M03 A3008", -7, 33.43, -112.01));
            Assert.Equal("partlycloudy_day.png", Sky("KPHX 181951Z 00000KT 10SM FEW040 18/M03 A3008", -7, 33.43, -112.01));
            Assert.Equal("partlycloudy_night.png", Sky("KPHX 180751Z 00000KT 10SM SCT040 08/M03 A3008", -7, 33.43, -112.01));
            Assert.Equal("cloudy.png", Sky("KORD 181951Z 31015KT 10SM OVC025 M01/M07 A3025", -6, 41.98, -87.90));
            // Weather codes outrank the cover: TS gives thunderstorm, SN gives snow even with BR,
            // RA gives rain, and FG under a vertical visibility gives fog.
            Assert.Equal("thunderstorm.png", Sky("KMIA 181953Z 12010KT 3SM +TSRA BKN015CB 29/24 A2998", -5, 25.79, -80.29));
            Assert.Equal("snow.png", Sky("KDEN 181953Z 36010KT 1 1/2SM -SN BR OVC008 M04/M06 A3021", -7, 39.86, -104.67));
            Assert.Equal("rain.png", Sky("KSEA 181953Z 19014KT 4SM -RA BR OVC012 08/06 A2986", -8, 47.45, -122.31));
            Assert.Equal("fog.png", Sky("KSEA 181953Z 00000KT 1/4SM FG VV001 08/08 A2986", -8, 47.45, -122.31));
        }

        /// <summary>
        /// Asks the first cloud group for the picture, passing the whole report so its weather
        /// codes count, plus the station's hours from UTC and its position.
        /// </summary>
        static string Sky(string metar, int gmt, double latitude, double longitude)
        {
            ClassMetar mt = Decode(metar);
            return mt.clouds_array[0].get_sky_image(mt.str_metar, gmt, latitude, longitude);
        }
    }
}
