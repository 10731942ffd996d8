/*
 * Serves the site's pages and an IP lookup endpoint. The pages only render their views, some with
 * a message. IpGet appends the posted address to a lookup URL, POSTs to it, parses the JSON reply
 * and copies its fields into an Item. It also builds a map link from the coordinates and returns
 * the Item as JSON.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Mvc;

namespace IpFind.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        { 
            return View();
        }

        public ActionResult About()
        {
            ViewBag.Message = "Your application description page.";

            return View();
        }

        public ActionResult Contact()
        {
            ViewBag.Message = "Your contact page.";

            return View();
        }
        public ActionResult Profile()
        {
       


            return View();
        }

[HttpPost]
[AllowAnonymous]
public ActionResult IpGet(string IpValue)
{
    Item item = new Item();

    String Url = (Environment.GetEnvironmentVariable("IPWHOIS_URL") ?? "https://ipwhois.app/json/") + IpValue;

    HttpWebRequest webRequest = null;
    HttpWebResponse webResponse = null;

    webRequest = (HttpWebRequest)WebRequest.Create(Url);
    webRequest.Credentials = CredentialCache.DefaultCredentials;
    webRequest.ContentType = "application/json";
    webRequest.Method = "POST";
    // 5 * 60 * 1000 = 300000 ms, a five-minute limit on reading and writing the streams.
    webRequest.ReadWriteTimeout = 5 * 60 * 1000;

    try
    {
        // The POST body is only a single line terminator; opening the request stream sends the
        // request.
        using (StreamWriter swJSONPayload = new StreamWriter(webRequest.GetRequestStream()))
        {
            swJSONPayload.WriteLine();
            swJSONPayload.Flush();
            swJSONPayload.Close();
        }

        using (webResponse = (HttpWebResponse)webRequest.GetResponse())
        {

            Stream dataStream = webResponse.GetResponseStream();
            using (var reader = new StreamReader(dataStream))
            {

                dynamic _result = reader.ReadToEnd();
                // The reply is parsed without a schema, so each field below is looked up by name
                // at run time.
                dynamic _parsedData = Newtonsoft.Json.JsonConvert.DeserializeObject(_result);
                item.ip = _parsedData.ip;
                item.continent = _parsedData.continent;
                item.continent_code = _parsedData.continent_code;
                item.country = _parsedData.country;
                item.country_code = _parsedData.country_code;
                item.country_flag = _parsedData.country_flag;
                item.country_capital = _parsedData.country_capital;
                item.country_phone = _parsedData.country_phone;
                item.country_neighbours = _parsedData.country_neighbours;
                item.region = _parsedData.region;
                item.city = _parsedData.city;
                item.latitude = _parsedData.latitude;
                item.longitude = _parsedData.longitude;
                // The link is built from the same latitude and longitude values just copied into
                // item.
                string map = "https://www.latlong.net/c/?lat=" + item.latitude + "&long= " + item.longitude;
                item.asn = _parsedData.asn;
                item.org = _parsedData.org;
                item.isp = _parsedData.isp;
                item.timezone= _parsedData.timezone;
                item.timezone_name = _parsedData.timezone_name;
                item.timezone_dstOffset = _parsedData.timezone_dstOffset;
                item.timezone_gmtOffset = _parsedData.timezone_gmtOffset;
                item.timezone_gmt = _parsedData.timezone_gmt;
                item.currency = _parsedData.currency;
                item.currency_code = _parsedData.currency_code;
                item.currency_symbol = _parsedData.currency_symbol;
                item.currency_rates = _parsedData.currency_rates;
                item.currency_plural = _parsedData.currency_plural;
                item.map = map;
            }



        }
    }catch(Exception)
    {

    }
    // Any exception above stops the copying, and item is returned with only the fields set before
    // it.
    return Json(new { resultSet = item });
}


    }
}
