/*
 * Tests the web service client that sends interviews to a Helios server and receives them from it.
 * withHelios picks a port, points the settings at it, starts the server, waits for its first
 * output line, runs the test body and kills the process afterwards. writeTemplate prepares files
 * in the server's data folder, and saveNew stores interviews in the local database. The last test
 * needs no server: it registers AnsweringHelios as the connection layer through the environment's
 * container hook, so a fixed SOAP answer can be fed in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;
using AlmeTec.Interfaces;
using Autofac;
using Beldevex.DB;
using Beldevex.DB.Contexts;
using IxneRex.ConnectionLayer;
using IxneRex.Models.Interview;
using IxneRex.Services;
using TelvaRia.Interfaces;
using Xunit;

namespace Beldevex.Tests
{
    /// <summary>
    /// EmpatiaWebservice over the HTTP connection layer, talking to the stand-in Helios server run by mono
    /// on a free loopback port, with its data folder inside the test's folder. (An HttpListener inside the
    /// test process makes Mono abort when xunit unloads the test domain.)
    /// </summary>
    public class HeliosTests
    {
        private static void withHelios(Action<BeldevexEnvironment, string> oTest)
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                // Port 0 makes the system choose a free port. It is read back and the listener
                // stopped, so the server process can bind to it.
                var oFreePort = new TcpListener(IPAddress.Loopback, 0);
                oFreePort.Start();
                int nPort = ((IPEndPoint)oFreePort.LocalEndpoint).Port;
                oFreePort.Stop();
                string strFolder = Path.Combine(oEnv.Folder, "helios");
                string strExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HeliosServer.exe");
                // HeliosServer is written through the concrete Settings type, so later requests go
                // to this port.
                oEnv.Resolve<Settings>().HeliosServer = $"http://127.0.0.1:{nPort}/";
                // UseShellExecute must be false for standard output to be redirected, and the
                // redirection is what lets the test wait for the server below.
                using (var oHelios = Process.Start(new ProcessStartInfo("mono", $"\"{strExe}\" {nPort} \"{strFolder}\"")
                    { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    try
                    {
                        // Blocks until the server prints its first line, and only then runs the
                        // test body.
                        oHelios.StandardOutput.ReadLine();
                        oTest(oEnv, strFolder);
                    }
                    finally
                    {
                        // The server is killed in finally, so it stops even when the test body
                        // throws.
                        oHelios.Kill();
                    }
                }
            }
        }

        /// <summary>
        /// Writes one type 3 interview with the given surname and Haslo as XmlSerializer output,
        /// creating the folders on the way.
        /// </summary>
        private static void writeTemplate(string strFile, string strNazwisko, string strHaslo)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            var oModel = new InterviewType3Model { Haslo = strHaslo };
            oModel.Respondent.Nazwisko = strNazwisko;
            using (var oWriter = new StreamWriter(strFile))
                new XmlSerializer(typeof(InterviewType3Model)).Serialize(oWriter, oModel);
        }

        private static void saveNew(BeldevexEnvironment oEnv, int nTyp, string strNazwisko)
        {
            var oService = oEnv.Resolve<IWywiadService>();
            oService.NewWywiad(nTyp);
            oEnv.Resolve<IInterviewContext>().Model.Respondent.Nazwisko = strNazwisko;
            oService.SaveInteview();
            oService.CloseInteview();
        }

        /// <summary>
        /// Templates sit in one folder per user under templates. Only the two files under jan
        /// belong to the logged user, so ReciveInterviews returns 2 and the file under ewa is not
        /// imported.
        /// </summary>
        [Fact]
        public void ReciveInterviewsImportsTheUsersTemplatesAndTakesTheirPassword()
        {
            withHelios((oEnv, strFolder) =>
            {
                writeTemplate(Path.Combine(strFolder, "templates", "jan", "1.xml"), "Żółć", "tajne");
                writeTemplate(Path.Combine(strFolder, "templates", "jan", "2.xml"), "Nowak", null);
                writeTemplate(Path.Combine(strFolder, "templates", "ewa", "1.xml"), "Obca", "inne");

                Assert.Equal(2, oEnv.Resolve<IEmpatiaWebservice>().ReciveInterviews());
                // Surnames are sorted before comparing, so import order does not matter.
                Assert.Equal(new[] { "Nowak", "Żółć" },
                    oEnv.Resolve<IWywiadService>().WywiadyFromUser().Select(w => w.Respondent.Nazwisko).OrderBy(s => s));
                oEnv.Resolve<IDatabaseService>().ReopenDatabase();
                Assert.Equal("tajne", oEnv.Resolve<IUserContext>().LoggedUser.Haslo);
            });
        }

        [Fact]
        public void SendInterviewsStoresEachInterviewAtHeliosAndListsTheSentOnes()
        {
            withHelios((oEnv, strFolder) =>
            {
                saveNew(oEnv, 1, "Wróbel");
                saveNew(oEnv, 4, "Kos");
                var oService = oEnv.Resolve<IWywiadService>();
                var colInterviews = oService.WywiadyFromUser();
                var listSent = new List<IWywiadMainModel>();

                Assert.True(oEnv.Resolve<IEmpatiaWebservice>().SendInterviews(colInterviews, listSent));
                // Every interview passed in must appear in listSent, in the same order.
                Assert.Equal(colInterviews, listSent);
                // Each file the server stored under received/jan must be exactly the client's XML
                // for one of the interviews. Both sides are sorted, so file names and send order
                // do not matter.
                Assert.Equal(colInterviews.Select(oService.SerializeInterviewToXML).OrderBy(s => s),
                    Directory.GetFiles(Path.Combine(strFolder, "received", "jan")).Select(File.ReadAllText).OrderBy(s => s));
            });
        }

        [Fact]
        public void NonZeroStatusComesBackAsTheErrorMessage()
        {
            withHelios((oEnv, strFolder) =>
            {
                saveNew(oEnv, 3, "Kos");
                // A file where the user's folder belongs: Helios cannot store the interview.
                Directory.CreateDirectory(Path.Combine(strFolder, "received"));
                File.WriteAllText(Path.Combine(strFolder, "received", "jan"), "");
                var listSent = new List<IWywiadMainModel>();

                // The failure surfaces as a plain Exception whose message starts with the given
                // prefix. listSent stays empty because the single interview was not stored.
                var oException = Assert.Throws<Exception>(() =>
                    oEnv.Resolve<IEmpatiaWebservice>().SendInterviews(oEnv.Resolve<IWywiadService>().WywiadyFromUser(), listSent));
                Assert.StartsWith("Błędne żądanie:", oException.Message);
                Assert.Empty(listSent);
            });
        }

        /// <summary>
        /// Unlike the previous test, status 3 without a description comes back as false rather than
        /// an exception, and nothing is listed as sent.
        /// </summary>
        [Fact]
        public void NonZeroStatusWithoutDescriptionIsNotCountedAsSent()
        {
            var oHelios = new AnsweringHelios("<Envelope><Body><odpowiedz><status>3</status></odpowiedz></Body></Envelope>");
            // The folder argument is null, and the second argument registers the AnsweringHelios
            // instance in Autofac as IConnectionLayer.
            using (var oEnv = new BeldevexEnvironment(null, b => b.RegisterInstance(oHelios).As<IConnectionLayer>()).LogIn("jan"))
            {
                saveNew(oEnv, 3, "Kos");
                var listSent = new List<IWywiadMainModel>();

                Assert.False(oEnv.Resolve<IEmpatiaWebservice>().SendInterviews(oEnv.Resolve<IWywiadService>().WywiadyFromUser(), listSent));
                Assert.Empty(listSent);
            }
        }

        /// <summary>
        /// A connection layer whose every answer is the given SOAP text.
        /// </summary>
        private class AnsweringHelios : IConnectionLayer, IRequest, IResponce
        {
            private readonly string m_strAnswer;
            public AnsweringHelios(string strAnswer) { m_strAnswer = strAnswer; }
            /// <summary>
            /// Request and response are this same object, so one instance answers every call.
            /// </summary>
            public IRequest CreateRequest(string strUrl) { return this; }
            /// <summary>
            /// What the client writes goes into a fresh MemoryStream that nothing reads.
            /// </summary>
            public Stream GetRequestStream() { return new MemoryStream(); }
            public IResponce GetResponse() { return this; }
            /// <summary>
            /// Each call returns a new stream over the ASCII bytes of the answer, so every response
            /// is read from the start.
            /// </summary>
            public Stream GetResponseStream() { return new MemoryStream(Encoding.ASCII.GetBytes(m_strAnswer)); }
            public void Dispose() { }
        }
    }
}
