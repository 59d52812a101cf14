// Stand-in for Google.Api.Maps.Service.StaticMaps (the map service is outside and not reachable
// here): builds a static-map request from the members this program sets, against the base
// address in the environment variable STATICMAP_URL (default: the stand-in map server of
// stubs/mapserver.py on this machine).
using System;

namespace Google.Api.Maps.Service.StaticMaps
{
    public class StaticMap
    {
        public string Center { get; set; }
        public string Zoom { get; set; }
        public string MapType { get; set; }
        public string Sensor { get; set; }
        public string Size { get; set; }

        public Uri ToUri()
        {
            string baseUrl = Environment.GetEnvironmentVariable("STATICMAP_URL");
            if (String.IsNullOrEmpty(baseUrl))
            {
                baseUrl = "http://localhost:8085/staticmap";
            }
            return new Uri(baseUrl + "?center=" + Uri.EscapeDataString(Center ?? "") + "&zoom=" + Zoom
                + "&maptype=" + MapType + "&sensor=" + Sensor + "&size=" + Size);
        }
    }
}
