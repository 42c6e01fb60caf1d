namespace Weather
{
    public class Globals
    {
        public class APP
        {
            /// <summary>
            /// Five-day forecast page; OpenForecast adds the city and state as query values.
            /// </summary>
            public const string FIVEDAYFORECAST = "http://www.evrizo.com/fivedayforecast.aspx";
        }
    }
}
