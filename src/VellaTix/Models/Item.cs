/*
 * Holds the location, network, time-zone and currency details for one IP address as plain settable
 * properties, with no logic or validation.
 */
namespace IpFind
{
    public class Item
    {
        public string ip { get; set; }
        public string continent { get; set; }
        public string continent_code { get; set; }
        public string country { get; set; }
        public string country_code { get; set; }
        public string country_flag { get; set; }
        public string country_capital { get; set; }
        public string country_phone { get; set; }
        public string country_neighbours { get; set; }
        public string region { get; set; }
        public string city { get; set; }
        /// <summary>
        /// Coordinates are stored as strings like every other field, so callers must parse them
        /// before any numeric use.
        /// </summary>
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string asn { get; set; }
        public string org { get; set; }
        public string isp { get; set; }
        public string timezone { get; set; }
        public string timezone_name { get; set; }
        /// <summary>
        /// Offsets are strings too, and this class never converts them to numbers.
        /// </summary>
        public string timezone_dstOffset { get; set; }
        public string timezone_gmtOffset { get; set; }
        public string timezone_gmt { get; set; }
        public string currency { get; set; }
        public string currency_code { get; set; }
        public string currency_symbol { get; set; }
        /// <summary>
        /// Rates are a single string rather than a collection, so any per-currency structure is
        /// left to whoever fills or reads it.
        /// </summary>
        public string currency_rates { get; set; }
        public string currency_plural { get; set; }
        public string map { get; set; }
    }
}
