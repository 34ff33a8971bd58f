/*
 * Exchanges interviews with a remote SOAP service through the connection layer. Each call builds
 * an Envelope whose body holds a terminal element, with the terminal id from settings and the
 * logged user's login, marked with id "id1". The operation element in the envelope refers to it
 * through "#id1". The envelope is serialized into a request to the HeliosServer address and the
 * XML reply is loaded. Receiving asks for templates and imports every base64 document in the reply
 * through the interview service. Sending posts each interview in its own request and checks the
 * reply's status element.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using Beldevex.DB.Emaptia;
using IxneRex.ConnectionLayer;
using IxneRex.Models;
using IxneRex.Services;
using TelvaRia;
using TelvaRia.Interfaces;
using AlmeTec.Interfaces;
using EvsaliaModel.Tools;

namespace Beldevex.DB.Services
{
    public class EmpatiaWebservice : IEmpatiaWebservice

    {
        private readonly IUserContext m_oUserContext;
        private readonly IInterviewContext m_oInterviewContext;
        private IWywiadService m_oInterviewService;
        private ISettings m_oSettings;
        /// <summary>
        /// The terminal element carries this id and every operation points to it with a
        /// "#"-prefixed href, so the two values must match.
        /// </summary>
        private const string m_strHrefTerminal = "id1";
        /// <summary>
        /// Id of the Array element that lists references to the sent interviews; wyslijWywiady
        /// points to it as "#id2".
        /// </summary>
        private const string m_strItemsId = "id2";
        private readonly IConnectionLayer m_oConnectionLayer;

        private readonly EmpatiaService.terminal _terminal = new EmpatiaService.terminal();

        private readonly EmpatiaService.wywiad[] _wywiady = new EmpatiaService.wywiad[1];

        public EmpatiaWebservice(
            IUserContext oContext,
            IInterviewContext oInterviewContext,
            ISettings oSettings,
            IWywiadService oInterviewService,
            IConnectionLayer oConnectionLayer)
        {
            m_oUserContext = oContext;
            m_oInterviewContext = oInterviewContext;
            m_oSettings = oSettings;
            m_oInterviewService = oInterviewService;
            m_oConnectionLayer = oConnectionLayer;
        }

        public int ReciveInterviews()
        {
            Envelope oEnvelop = createEnvelop();
            addDajSzablony(oEnvelop);
            XmlDocument oXmlDocument = new XmlDocument();
            sendRequest(oEnvelop, oXmlDocument);
            XPathNodeIterator oXPathNodeIterator = oXmlDocument.CreateNavigator().Select("//status");
            // A reply without a status element is not an error here. Only a status other than "0"
            // throws; otherwise the documents are parsed.
            if (oXPathNodeIterator.MoveNext())
            {
                string strValue = oXPathNodeIterator.Current.Value;
                if (strValue != "0") throw new System.Exception(Strings.EMPATIA_RECIVING_STATUS_ERROR);
            }
            return parseDajSzablonyResult(oXmlDocument);
        }

        public bool SendInterviews(IEnumerable<IWywiadMainModel> listModels, List<IWywiadMainModel> sendWithSuccess)
        {
            // Interviews go out one request at a time. An exception from sendInterview leaves the
            // loop, so sendWithSuccess keeps only those accepted before it.
            foreach (IWywiadMainModel oInterview in listModels)
            {
                if (sendInterview(oInterview))
                {
                    try
                    {
                        sendWithSuccess.Add(oInterview);
                    }
                    catch (System.Exception oException)
                    {
                        _notifier.LogError(oException.Message);
                    }
                }
            }
            // The comparison counts everything in the caller's list, including items it held
            // before the call, and enumerates listModels a second time.
            return sendWithSuccess.Count == listModels.Count();
        }

        private bool sendInterview(IWywiadMainModel interview)
        {
            // A fresh list per call means every interview sent this way gets the id "id5" (5 plus
            // a count of 0).
            List<Emaptia.wywiad> listInterwiews = new List<Emaptia.wywiad>();
            Envelope oEnvelope = createEnvelop();
            addInterview(interview, listInterwiews);
            addSendInterview(oEnvelope, listInterwiews);
            XmlDocument oXmlDocument = new XmlDocument();
            sendRequest(oEnvelope, oXmlDocument);
            XPathNodeIterator oXPathNodeIterator = oXmlDocument.CreateNavigator().Select("//status");
            if (!oXPathNodeIterator.MoveNext())
            {
                throw new System.Exception(Strings.EMPATIA_STATUS_MISSING);
            }
            else
            {
                string strValue = oXPathNodeIterator.Current.Value;
                // A non-zero status throws with the first opisKodu text when the reply has one,
                // and returns false only when no such description exists.
                if (strValue != "0")
                {
                    oXPathNodeIterator = oXmlDocument.CreateNavigator().Select("//opisKodu");
                    if (oXPathNodeIterator.MoveNext())
                    {
                        throw new System.Exception(oXPathNodeIterator.Current.Value);
                    }
                    return false;
                }
            }
            return true;
        }

        private int parseDajSzablonyResult(XmlDocument oXmlDocument)
        {
            int nCount = 0;
            XPathNavigator oXPathNavigator = oXmlDocument.CreateNavigator();
            // The dokument elements are namespaced, so the prefix is bound through a namespace
            // manager before the query runs.
            XPathExpression oXPathExpression = oXPathNavigator.Compile("//ns1:dokument");
            XmlNamespaceManager oXmlNamespaceManager = new XmlNamespaceManager(oXPathNavigator.NameTable);
            oXmlNamespaceManager.AddNamespace("ns1", "http://mpips.gov.pl/xsd/csizs/otm/sd/Komunikacja");
            oXPathExpression.SetContext(oXmlNamespaceManager);
            XPathNodeIterator oXPathNodeIterator = oXPathNavigator.Select(oXPathExpression);
            while (oXPathNodeIterator.MoveNext())
            {
                // Each document is base64-decoded and read as UTF-16 text, and the imported counts
                // are summed; for example, documents importing 3 and 2 interviews give 5.
                byte[] bData = System.Convert.FromBase64String(oXPathNodeIterator.Current.InnerXml);
                string strInterview = System.Text.Encoding.Unicode.GetString(bData);
                nCount += m_oInterviewService.ImportInterviewFromXML(strInterview);
            }
            return nCount;
        }

        private void sendRequest(Envelope oEnvelop, XmlDocument oXmlDocument)
        {
            XmlSerializer oXmlSerializer = new XmlSerializer(typeof(Envelope));
            IRequest oRequest = m_oConnectionLayer.CreateRequest(m_oSettings.HeliosServer);
            // The request stream is disposed before GetResponse is called, so the whole envelope
            // is written before the reply is requested.
            using (Stream oStream = oRequest.GetRequestStream())
            {
                oXmlSerializer.Serialize(oStream, oEnvelop);
            }
            using (IResponce oResponce = oRequest.GetResponse())
            {
                // Because the reply is read through a StreamReader, it is decoded as ISO-8859-2
                // whatever encoding its XML declaration names. Resolution of external resources is
                // switched off before loading.
                using (StreamReader oStreamReader = new StreamReader(oResponce.GetResponseStream(), Encoding.GetEncoding("ISO8859-2")))
                {
                    oXmlDocument.XmlResolver = null;
                    oXmlDocument.Load(oStreamReader);
                }
            }
        }

        private void addDajSzablony(Envelope oEnvelop)
        {
            Emaptia.dajSzablony oDajSzablony = new Emaptia.dajSzablony();
            oDajSzablony.terminal = new Emaptia.reference();
            oDajSzablony.terminal.href = "#" + m_strHrefTerminal;
            oEnvelop.Body.dajSzablony = oDajSzablony;
        }

        private Envelope createEnvelop()
        {
            Envelope oEnvelop = new Envelope();
            oEnvelop.Body = new Emaptia.Body();

            oEnvelop.Body.terminal = new Emaptia.terminal();
            oEnvelop.Body.terminal.idTerminala = m_oSettings.TerminalId;
            // LoggedUser must be set, because its Login is read here.
            oEnvelop.Body.terminal.uzytkownik = m_oUserContext.LoggedUser.Login;
            oEnvelop.Body.terminal.id = m_strHrefTerminal;
            return oEnvelop;
        }

        private void addSendInterview(Envelope oEnvelope, List<Emaptia.wywiad> listInterviews)
        {
            Emaptia.wyslijWywiady oSendInterviews = new Emaptia.wyslijWywiady();
            oSendInterviews.terminal = new Emaptia.reference();
            oSendInterviews.terminal.href = "#" + m_strHrefTerminal;
            oSendInterviews.wywiady = new Emaptia.reference();
            oSendInterviews.wywiady.href = "#" + m_strItemsId;
            oEnvelope.Body.wyslijWywiady = oSendInterviews;
            int nCount = listInterviews.Count;
            oEnvelope.Body.Array = new Emaptia.Array();
            oEnvelope.Body.Array.id = m_strItemsId;
            oEnvelope.Body.Array.Item = new Emaptia.reference[nCount];
            oEnvelope.Body.wywiad = new Emaptia.wywiad[nCount];
            List<reference> listRefernces = new List<reference>();
            // Each href is "#" plus the interview's id set in addInterview, so the Array entries
            // and the wywiad elements appear in the same order.
            foreach (Emaptia.wywiad oInterview in listInterviews)
            {
                Emaptia.reference oReference = new Emaptia.reference();
                oReference.href = "#" + oInterview.id;
                listRefernces.Add(oReference);
            }
            oEnvelope.Body.Array.Item = listRefernces.ToArray();
            oEnvelope.Body.wywiad = listInterviews.ToArray();
        }

        private void addInterview(IWywiadMainModel oInterview, List<Emaptia.wywiad> listInterviews)
        {
            Emaptia.wywiad oExchangeInerview = new Emaptia.wywiad();
            // Every exported interview gets fixed values: uproszczony false, odrzucony "Nie" and
            // version 1.
            oExchangeInerview.uproszczony = false;
            oExchangeInerview.odrzucony = "Nie";
            oExchangeInerview.wersja = 1;
            oExchangeInerview.rodzaj = oInterview.CzescWywiadu.ToString();
            // The serialized interview is stored as UTF-8 bytes, which XmlSerializer writes as
            // base64 text in the message.
            oExchangeInerview.dokument = System.Text.Encoding.UTF8.GetBytes(m_oInterviewService.SerializeInterviewToXML(oInterview));
            // The id is "id" followed by 5 plus the number of interviews already in the list. This
            // gives "id5", "id6" and so on, which keeps clear of "id1" and "id2".
            oExchangeInerview.id = "id" + (m_nFirstInterviewId + listInterviews.Count).ToString();
            listInterviews.Add(oExchangeInerview);
        }

        private int m_nFirstInterviewId = 5;

        private EvsaliaModel.Tools.Notifier _notifier = EvsaliaModel.Tools.Notifier.Instance;

        /// <summary>
        /// Builds a POST request that sends and accepts XML. It is separate from the
        /// connection-layer path that sendRequest uses.
        /// </summary>
        public HttpWebRequest CreateWebRequest(string strUrl)
        {
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(strUrl);
            // The single-string Headers.Add form splits at the colon, giving a header named SOAP
            // with the value Action.
            req.Headers.Add(@"SOAP:Action");
            req.ContentType = "text/xml;charset=\"utf-8\"";
            req.Accept = "text/xml";
            req.Method = "POST";
            return req;
        }
    }
}
