// Stand-in of the Unity engine: what the stand-in's WWW downloads with.
using System.Net.Http;

namespace UnityEngine.Networking
{
    public static class UnityWebRequest
    {
        // A GET through the system proxy setting (http_proxy); "" when nothing answered.
        public static string Get(string url)
        {
            try
            {
                using var client = new HttpClient();
                return client.GetStringAsync(url).GetAwaiter().GetResult();
            }
            catch (System.Exception)
            {
                return "";
            }
        }
    }
}
