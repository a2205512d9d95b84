// Stand-in for Java's URLConnection: InputStream does an HTTP GET and throws on an error status, as Java does.
using System.Net.Http;

namespace Java.Net
{
    public partial class URLConnection : Java.Lang.Object
    {
        private readonly HttpClient _client = new HttpClient();
        private readonly string _url;
        private HttpResponseMessage _response;

        internal URLConnection(string url)
        {
            _url = url;
        }

        public System.IO.Stream InputStream
        {
            get
            {
                _response = _client.Send(new HttpRequestMessage(HttpMethod.Get, _url));
                _response.EnsureSuccessStatusCode();
                return _response.Content.ReadAsStream();
            }
        }

        protected override void Dispose(bool disposing)
        {
            _response?.Dispose();
            _client.Dispose();
        }
    }
}
