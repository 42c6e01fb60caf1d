/*
 * Held by frmWeather for the report download; the form downloads the station file itself in
 * UpdateWeather, so nothing is called on it.
 */
namespace Weather
{
    public class ClassMetarDownload
    {
    }
}
