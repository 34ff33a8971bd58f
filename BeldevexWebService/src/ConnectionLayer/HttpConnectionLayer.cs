/*
 * Sends requests over HTTP. CreateRequest sets up a POST with XML content-type and accept headers
 * and wraps it in HttpRequest, whose GetResponse wraps the reply in HttpResponce. A caller writes
 * the body through GetRequestStream before calling GetResponse, then reads GetResponseStream and
 * disposes the response.
 */
using System.IO;
using System.Net;
using IxneRex.ConnectionLayer;

namespace Beldevex.WebService.ConnectionLayer
{
    /// <summary>
    /// Connection layer over HTTP: every request is a SOAP POST.
    /// </summary>
    class HttpConnectionLayer : IConnectionLayer
    {
        public IRequest CreateRequest(string strUrl)
        {
            // The cast holds only for http or https URLs; for any other scheme WebRequest.Create
            // returns a different request type and the cast throws.
            HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create(strUrl);
            oRequest.Headers.Add(@"SOAP:Action");
            oRequest.ContentType = "text/xml;charset=\"utf-8\"";
            oRequest.Accept = "text/xml";
            oRequest.Method = "POST";
            return new HttpRequest(oRequest);
        }
    }

    class HttpRequest : IRequest
    {
        private readonly HttpWebRequest m_oRequest;

        public HttpRequest(HttpWebRequest oRequest)
        {
            m_oRequest = oRequest;
        }

        public Stream GetRequestStream()
        {
            return m_oRequest.GetRequestStream();
        }

        public IResponce GetResponse()
        {
            return new HttpResponce((HttpWebResponse)m_oRequest.GetResponse());
        }
    }

    class HttpResponce : IResponce
    {
        private readonly HttpWebResponse m_oResponse;

        public HttpResponce(HttpWebResponse oResponse)
        {
            m_oResponse = oResponse;
        }

        public Stream GetResponseStream()
        {
            return m_oResponse.GetResponseStream();
        }

        public void Dispose()
        {
            m_oResponse.Dispose();
        }
    }
}
