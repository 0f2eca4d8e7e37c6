// Stand-in for the maker's Zalviria.Win.Core library: posts a request over HTTP and reads the answer.
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Zalviria.Win.Core.Communication
{
    public abstract class WebBase
    {
        public string Url { get; set; }
        public string ContentType { get; set; }
        public string Method { get; set; }
        public int Timeout { get; set; } = 100000;

        public abstract XmlDocument Activate(string request);

        protected XmlDocument SendReuest(string request)
        {
            var document = new XmlDocument();
            document.LoadXml(SendReuest(request, null));
            return document;
        }

        protected string SendReuest(string request, string credential)
        {
            var web = (HttpWebRequest)WebRequest.Create(Url);
            web.Method = Method;
            web.ContentType = ContentType;
            web.Timeout = Timeout;
            if (!string.IsNullOrEmpty(credential)) web.Headers[HttpRequestHeader.Authorization] = credential;
            byte[] body = Encoding.UTF8.GetBytes(request ?? "");
            web.ContentLength = body.Length;
            using (var stream = web.GetRequestStream()) stream.Write(body, 0, body.Length);
            using (var response = web.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream())) return reader.ReadToEnd();
        }
    }
}
