// Stand-in for the Helios server: not the real system. It answers the two SOAP calls that
// EmpatiaWebservice makes (wyslijWywiady, dajSzablony) from files in its data folder:
// received interviews go to received/<uzytkownik>/<n>.xml, templates come from templates/<uzytkownik>/*.xml.
// Usage: mono HeliosServer.exe [port (8088)] [data folder (current directory)]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace HeliosServer
{
    static class Program
    {
        private static readonly XNamespace m_nsSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace m_nsKomunikacja = "http://mpips.gov.pl/xsd/csizs/otm/sd/Komunikacja";

        static void Main(string[] args)
        {
            int nPort = args.Length > 0 ? int.Parse(args[0]) : 8088;
            string strFolder = Path.GetFullPath(args.Length > 1 ? args[1] : ".");
            HttpListener oListener = new HttpListener();
            oListener.Prefixes.Add($"http://127.0.0.1:{nPort}/");
            oListener.Start();
            Console.WriteLine($"Zastępczy serwer Helios: http://127.0.0.1:{nPort}/, folder danych {strFolder}");
            while (true)
                answer(oListener.GetContext(), strFolder);
        }

        private static void answer(HttpListenerContext oContext, string strFolder)
        {
            XElement oAnswer;
            try
            {
                XElement oBody = XDocument.Load(oContext.Request.InputStream).Root.Elements().First(e => e.Name.LocalName == "Body");
                string strUser = oBody.Descendants().First(e => e.Name.LocalName == "uzytkownik").Value;
                string strCall = oBody.Elements().First().Name.LocalName;
                if (strCall == "wyslijWywiady")
                    oAnswer = receiveInterviews(oBody, Path.Combine(strFolder, "received", strUser));
                else if (strCall == "dajSzablony")
                    oAnswer = giveTemplates(Path.Combine(strFolder, "templates", strUser));
                else
                    oAnswer = status(1, $"Nieznana operacja '{strCall}'.");
                oAnswer.Name = m_nsKomunikacja + (strCall + "Response");
            }
            catch (Exception oException)
            {
                oAnswer = status(2, $"Błędne żądanie: {oException.Message}");
            }
            XDocument oDocument = new XDocument(new XElement(m_nsSoap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soapenv", m_nsSoap),
                new XAttribute(XNamespace.Xmlns + "ns1", m_nsKomunikacja),
                new XElement(m_nsSoap + "Body", oAnswer)));
            oContext.Response.ContentType = "text/xml; charset=ISO-8859-2";
            using (StreamWriter oWriter = new StreamWriter(oContext.Response.OutputStream, Encoding.GetEncoding("ISO-8859-2")))
                oDocument.Save(oWriter);
        }

        private static XElement receiveInterviews(XElement oBody, string strFolder)
        {
            Directory.CreateDirectory(strFolder);
            foreach (XElement oInterview in oBody.Elements().Where(e => e.Name.LocalName == "wywiad"))
            {
                string strDocument = oInterview.Elements().First(e => e.Name.LocalName == "dokument").Value;
                int nNumber = Directory.GetFiles(strFolder).Length + 1;
                File.WriteAllBytes(Path.Combine(strFolder, $"{nNumber}.xml"), Convert.FromBase64String(strDocument));
            }
            return status(0, null);
        }

        private static XElement giveTemplates(string strFolder)
        {
            XElement oAnswer = status(0, null);
            if (Directory.Exists(strFolder))
                foreach (string strFile in Directory.GetFiles(strFolder, "*.xml").OrderBy(f => f))
                    oAnswer.Add(new XElement(m_nsKomunikacja + "dokument",
                        Convert.ToBase64String(Encoding.Unicode.GetBytes(File.ReadAllText(strFile)))));
            return oAnswer;
        }

        private static XElement status(int nStatus, string strDescription)
        {
            return new XElement(m_nsKomunikacja + "odpowiedz", new XElement("status", nStatus),
                strDescription == null ? null : new XElement("opisKodu", strDescription));
        }
    }
}
