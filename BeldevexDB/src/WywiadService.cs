/*
 * Manages interview records of five kinds, identified by part numbers 1, 2, 3, 4 and 7: it
 * creates, lists, loads, saves, signs, soft-deletes, restores and imports them. The open interview
 * lives in the shared InterviewContext. NewWywiad and SetInterview put a model there through
 * updateContext, and SaveInteview, SignInterview and CloseInteview then act on that model. Storage
 * goes through the Entity Framework Core context exposed by DatabaseService, and saveInteview is
 * the one place that adds new rows to the table matching the model's type. Signing and XML export
 * both use SerializeInterviewToXML, which reloads the full entity graph by Id before it serializes
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

using Autofac;

using Microsoft.EntityFrameworkCore;

using Beldevex.DB.Contexts;
using IxneRex.Models.Interview;
using TelvaRia;
using TelvaRia.Interfaces;
using TelvaRia.Models;
using TelvaRia.Models.Interview;
using AlmeTec.Interfaces;
using IxneRex.Services;
using IxneRex.Context;
using IxneRex.Presenter;

using EvsaliaModel.Tools;

namespace Beldevex.DB {

    /// <summary>
    /// Keeps no interview state of its own. The current model and type are held in
    /// m_oInterviewContext, so every method that reads or replaces them affects other users of that
    /// context.
    /// </summary>
    internal class WywiadService : IWywiadService
    {
        /// <summary>
        /// Used for error logging when SetInterview cannot reload a model, and for debug logging
        /// when a save throws.
        /// </summary>
        private readonly Notifier _notifier;

        /// <summary>
        /// Supplies the EF context through Database; ReopenDatabase is called after closing an
        /// interview and after restoring interviews.
        /// </summary>
        private DatabaseService m_oDatabaseService;
        private InterviewContext m_oInterviewContext;
        private IUserContext m_oUserContext;
        private IDependencyInjectionService m_oDIService;
        private ISaveInterviewSummaryPresenter m_oSaveSummaryPresenter;
        private IUserService m_oUserService;
        private IBeldevexInterviewSignPresenter m_oBeldevexInterviewSignPresenter;
        /// <summary>
        /// When it is non-null, updateInterviewModel returns the model it was passed instead of
        /// querying the database, so this service can run without stored data.
        /// </summary>
        private ITestContext _testContext;

        /// <summary>
        /// Only stores the dependencies; testContext defaults to null, which leaves the normal
        /// database-backed reloads active.
        /// </summary>
        public WywiadService(InterviewContext oInterviewContext, 
            IUserContext oUserContext,
            IUserService oUserService,
            IDependencyInjectionService oDIService,
            DatabaseService oDatabaseService,
            ISaveInterviewSummaryPresenter oSaveSummaryPresenter,
            IBeldevexInterviewSignPresenter oBeldevexInterviewSignPresenter,
            Notifier notifier,
            ITestContext testContext = null)
        {
            m_oInterviewContext = oInterviewContext;
            m_oUserContext = oUserContext;
            m_oUserService = oUserService;
            m_oDIService = oDIService;
            m_oDatabaseService = oDatabaseService;
            m_oSaveSummaryPresenter = oSaveSummaryPresenter;
            m_oBeldevexInterviewSignPresenter = oBeldevexInterviewSignPresenter;
            _notifier = notifier;
            _testContext = testContext;
        }

        /// <summary>
        /// The new model becomes current at once, but it reaches the database only on the first
        /// saveInteview. A part number other than 1, 2, 3, 4 or 7 throws InvalidOperationException
        /// from createNewInterviewModel before the context is touched.
        /// </summary>
        public void NewWywiad(int nNumerCzesci)
        {
            var oModel = createNewInterviewModel(nNumerCzesci);
            oModel.PostCreated();
            updateContext(oModel);
        }

        /// <summary>
        /// Returns an empty list when nobody is logged in. Each table is queried on its own and the
        /// results are appended in the order 1, 2, 3, 4, 7. Only Respondent with its address and
        /// User are loaded here; the full graph is loaded later by updateInterviewModel.
        /// </summary>
        public ICollection<IWywiadMainModel> WywiadyFromUser()
        {
            if (m_oUserContext.LoggedUser == null)
                return new List<IWywiadMainModel>();

            var colInterviews = new List<IWywiadMainModel>();

            // The administrator is recognised by comparing the login name with
            // GlobalConsts.ADMIN_USER_NAME. That branch returns every interview of every user,
            // including those flagged by RemoveInterviews.
            if (m_oUserContext.LoggedUser.Login == GlobalConsts.ADMIN_USER_NAME)
            {
                colInterviews.AddRange(m_oDatabaseService.Database.InterviewType1Models.Include(t => t.Respondent)
                                                        .ThenInclude(t => t.AdresZamieszkania)
                                                        .Include(t => t.User)
                                                        .ToList());
                colInterviews.AddRange(m_oDatabaseService.Database.InterviewType2Models.Include(t => t.Respondent)
                                                        .ThenInclude(t => t.AdresZamieszkania)
                                                        .Include(t => t.User)
                                                        .ToList());
                colInterviews.AddRange(m_oDatabaseService.Database.InterviewType3Models.Include(t => t.Respondent)
                                                        .ThenInclude(t => t.AdresZamieszkania)
                                                        .Include(t => t.User)
                                                        .ToList());
                colInterviews.AddRange(m_oDatabaseService.Database.InterviewType4Models.Include(t => t.Respondent)
                                                        .ThenInclude(t => t.AdresZamieszkania)
                                                        .Include(t => t.User)
                                                        .ToList());
                colInterviews.AddRange(m_oDatabaseService.Database.InterviewType7Models.Include(t => t.Respondent)
                                                        .ThenInclude(t => t.AdresZamieszkania)
                                                        .Include(t => t.User)
                                                        .ToList());
            }
            else
            {
                // Other users see only their own interviews whose CzyWyslanyKubSkasowany flag is
                // false. RemoveInterviews sets that flag and RestoreInterviews clears it.
                colInterviews.AddRange(m_oDatabaseService.Database.InterviewType1Models
                        .Where(t => t.User.Id == m_oUserContext.LoggedUser.Id
                            && t.CzyWyslanyKubSkasowany == false)
                        .Include(t => t.Respondent)
                        .ThenInclude(t => t.AdresZamieszkania)
                        .Include(t => t.User)
                        .ToList());
                colInterviews.AddRange(m_oDatabaseService.Database.InterviewType2Models
                        .Where(t => t.User.Id == m_oUserContext.LoggedUser.Id
                            && t.CzyWyslanyKubSkasowany == false)
                        .Include(t => t.Respondent)
                        .ThenInclude(t => t.AdresZamieszkania)
                        .Include(t => t.User)
                        .ToList());
                colInterviews.AddRange(m_oDatabaseService.Database.InterviewType3Models
                        .Where(t => t.User.Id == m_oUserContext.LoggedUser.Id
                            && t.CzyWyslanyKubSkasowany == false)
                        .Include(t => t.Respondent)
                        .ThenInclude(t => t.AdresZamieszkania)
                        .Include(t => t.User)
                        .ToList());
                colInterviews.AddRange(m_oDatabaseService.Database.InterviewType4Models
                        .Where(t => t.User.Id == m_oUserContext.LoggedUser.Id
                            && t.CzyWyslanyKubSkasowany == false)
                        .Include(t => t.Respondent)
                        .ThenInclude(t => t.AdresZamieszkania)
                        .Include(t => t.User)
                        .ToList());
                colInterviews.AddRange(m_oDatabaseService.Database.InterviewType7Models
                        .Where(t => t.User.Id == m_oUserContext.LoggedUser.Id
                            && t.CzyWyslanyKubSkasowany == false)
                        .Include(t => t.Respondent)
                        .ThenInclude(t => t.AdresZamieszkania)
                        .Include(t => t.User)
                        .ToList());
            }

            return colInterviews;
        }

        /// <summary>
        /// A null model is ignored. Otherwise the model is reloaded by Id with all related data and
        /// made current. If the reload finds nothing, an error naming the respondent is logged and
        /// the context keeps whatever it held before. The message reads Respondent.Imie and
        /// Respondent.Nazwisko from the passed model.
        /// </summary>
        public void SetInterview(IWywiadMainModel oModel)
        {
            if (oModel == null)
                return;
            
            IWywiadMainModel oNewModel = updateInterviewModel(oModel);

            if (oNewModel == null)
            {
                var msg = string.Format("Nie udalo sie wybrac modelu wywiadu dla Respondenta '{0}'", oModel.Respondent.Imie + " " + oModel.Respondent.Nazwisko);
                _notifier.LogError(msg);
            }
            else
                updateContext(oNewModel);
        }

        /// <summary>
        /// Picks the table by CzescWywiadu and loads the row with the same Id, eager-loading every
        /// navigation that type carries, so editing and XML serialization see the whole graph.
        /// Returns null when no row matches, and throws for a part outside 1, 2, 3, 4 and 7.
        /// PostCreated runs on the reloaded instance, as NewWywiad does for new ones.
        /// </summary>
        private IWywiadMainModel updateInterviewModel(IWywiadMainModel oModel)
        {
            if (_testContext != null)
                return oModel;

            IWywiadMainModel oNewModel = null;
            switch (oModel.CzescWywiadu)
            {
                case 1:
                    {
                        // EF Core loads one branch per Include/ThenInclude chain, so a navigation
                        // such as SytuacjaRodzinna is repeated once for each child collection it
                        // needs. The Include that starts at
                        // SytuacjaZdrowotna.SytuacjaNiepelnosprawnych reaches OsobyNiepelnosprawne
                        // two levels down.
                        oNewModel = 
                                m_oDatabaseService.Database.InterviewType1Models
                                .Include(t => t.Alimenty)
                                .Include(t => t.Respondent)
                                .ThenInclude(t => t.AdresZamieszkania)
                                .Include(t => t.CzlonkowieRodziny)
                                .ThenInclude(p => p.AdresZamieszkania)
                                .Include(t => t.CzlonkowieRodziny)
                                .ThenInclude(p => p.Dochod)
                                .Include(t => t.DochodWydatki)
                                .Include(t => t.Opiekun)
                                .ThenInclude(t => t.AdresZamieszkania)
                                .Include(t => t.Kurator)
                                .ThenInclude(t => t.AdresZamieszkania)
                                .Include(t => t.Przyczyny)
                                .Include(t => t.SytuacjaMieszkaniowa)
                                .ThenInclude(t => t.Instalacje)
                                .Include(t => t.SytuacjaMieszkaniowa)
                                .ThenInclude(t => t.Mieszkanie)
                                .Include(t => t.SytuacjaRodzinna)
                                .ThenInclude(t => t.Konflikty)
                                .Include(t => t.SytuacjaRodzinna)
                                .ThenInclude(t => t.Przemoc)
                                .Include(t => t.SytuacjaRodzinna)
                                .ThenInclude(t => t.KontaktyZKrewnymi)
                                .Include(t => t.SytuacjaRodzinna)
                                .ThenInclude(t => t.PlacowkaWychowawcza)
                                .Include(t => t.SytuacjaRodzinna)
                                .ThenInclude(t => t.ZakladKarny)
                                .Include(t => t.SytuacjaZawodowa)
                                .ThenInclude(t => t.OsobyBezrobotne)
                                .Include(t => t.SytuacjaZdrowotna)
                                .ThenInclude(t => t.SytuacjaNiepelnosprawnych)
                                .Include(t => t.SytuacjaZdrowotna.SytuacjaNiepelnosprawnych)
                                .ThenInclude(t => t.OsobyNiepelnosprawne)
                                .Include(t => t.SytuacjaZdrowotna)
                                .ThenInclude(t => t.OsobyUzaleznione)
                                .Include(t => t.SytuacjaZdrowotna)
                                .ThenInclude(t => t.RodzajeSchorzen)
                                .Include(t => t.PotrzebyOczekiwania)
                                .Include(t => t.AktualnaPomoc)
                                .ThenInclude(t => t.PomocInnaOdKogo)
                                .Include(t => t.AktualnaPomoc)
                                .ThenInclude(t => t.PomocInnaRodzaj)
                                .Include(t => t.AktualnaPomoc)
                                .Where(t => t.Id == oModel.Id)
                                .FirstOrDefault();
                        break;
                    }
                case 2:
                    {
                        oNewModel = m_oDatabaseService.Database.InterviewType2Models
                                .Include(t => t.Respondent)
                                .ThenInclude(t => t.AdresZamieszkania)
                                .Include(t => t.OsobaUbiegajacaSieOswiadczenia)
                                .ThenInclude(t => t.AdresZamieszkania)
                                .Include(t => t.PomocOsobyRodziny)
                                .ThenInclude(t => t.MiejscowoscData)
                                .Include(t => t.CzlonkowieRodziny)
                                .ThenInclude(p => p.AdresZamieszkania)
                                .Include(t => t.CzlonkowieRodziny)
                                .ThenInclude(p => p.Dochod)
                                .Include(t => t.InneWskazaneOsoby)
                                .Include(t => t.WnioskiPracownikaSocjalnego)
                                .ThenInclude(t => t.MiejscowoscData)
                                .Where(t => t.Id == oModel.Id)
                                .FirstOrDefault();
                        break;
                    }
                case 3:
                    {
                        oNewModel = m_oDatabaseService.Database.InterviewType3Models
                                .Include(t => t.Respondent)
                                .ThenInclude(t => t.AdresZamieszkania)
                                .Include(t => t.AktualizacjaWywiadu)
                                .ThenInclude(t => t.MiejscowoscData)
                                .Where(t => t.Id == oModel.Id)
                                .FirstOrDefault();
                        break;
                    }
                case 4:
                    {
                        oNewModel = m_oDatabaseService.Database.InterviewType4Models
                                .Include(t => t.Respondent)
                                .ThenInclude(t => t.AdresZamieszkania)
                                .Include(t => t.Opiekun)
                                .ThenInclude(t => t.AdresZamieszkania)
                                .Include(t => t.Kurator)
                                .ThenInclude(t => t.AdresZamieszkania)
                                .Include(t => t.AktualizacjaSytuacji)
                                .Include(t => t.MiejscowoscData)
                                .Where(t => t.Id == oModel.Id)
                                .FirstOrDefault();
                        break;
                    }
                case 7:
                    {
                        oNewModel = m_oDatabaseService.Database.InterviewType7Models
                                .Include(t => t.Respondent)
                                .ThenInclude(t => t.AdresZamieszkania)
                                .Include(t => t.SytuacjaKryzysowa)
                                .ThenInclude(t => t.AktualizacjaSytuacji)
                                .Include(t => t.SytuacjaKryzysowa)
                                .ThenInclude(t => t.MiejscowoscData)
                                .Where(t => t.Id == oModel.Id)
                                .FirstOrDefault();

                        break;
                    }
                default:
                    // An unknown part number stops the reload, so callers such as SetInterview and
                    // SerializeInterviewToXML see this exception rather than a null model.
                    throw new InvalidOperationException();
            }

            (oNewModel as WywiadMainModel)?.PostCreated();
            return oNewModel;
        }

        /// <summary>
        /// Returns false when no interview is open or when saving or serializing fails. Returns
        /// true when the interview is already signed, when the user declines, or once signing has
        /// finished. The model is saved first so the database holds the current edits before
        /// SerializeInterviewToXML reloads it by Id. The hash of the serialized text becomes the
        /// signature.
        /// </summary>
        public bool SignInterview()
        {
            //Nie wywiadu to w zasadzie nie ma co zapisywać
            if (m_oInterviewContext.Model == null)
                return false;

            //Jesli jest podpisany to nie ma co sprawdzac
            if (m_oInterviewContext.IsSigned)
                return true;

            // Declining to sign counts as success; nothing is saved or changed in that case.
            if (m_oBeldevexInterviewSignPresenter.AskIfSign() == false)
                return true;

            if(saveInteview(m_oInterviewContext.Model, false) == false)
                return false;

            string strXML = SerializeInterviewToXML(m_oInterviewContext.Model);
            if (string.IsNullOrEmpty(strXML))
                return false;

            // Before hashing, every lowercase "a" is replaced with a fixed string and a fixed
            // suffix is appended. Anything that recomputes this value must apply the same two
            // steps in the same order on identical XML, or the hashes will differ.
            strXML = strXML.Replace("a", "K$a%L#i^P@s&O");
            strXML += "Beldevex signature";

            // The MD5 instance is disposed right after the single hash is computed.
            string strMd5Hash = null;
            using (MD5 md5Hash = MD5.Create())
            {
                strMd5Hash = getMd5Hash(md5Hash, strXML);
            }
            // The signature is stored in Podpis, and the second save below writes it to the
            // database.
            m_oInterviewContext.Model.Podpis = strMd5Hash;
            
            if (saveInteview(m_oInterviewContext.Model, false) == false)
                return false;

            // The user is shown the same formatted hash that was stored.
            m_oBeldevexInterviewSignPresenter.Show(strMd5Hash);

            // The reference is kept because CloseInteview clears the context and reopens the
            // database. SetInterview then reloads the signed interview by Id so that the context
            // holds a fresh copy.
            var oModel = m_oInterviewContext.Model;
            CloseInteview();
            SetInterview(oModel);

            return true;
        }

        /// <summary>
        /// Returns false for null, or when saveInteview refuses the save. Otherwise it clears
        /// Podpis, saves, and calls SaveChanges once more. It does not check whether the model is
        /// the current one in the context.
        /// </summary>
        public bool RemoveSignature(IWywiadMainModel oModel)
        {
            if (oModel == null)
                return false;

            if (oModel != null)
            {
                oModel.Podpis = string.Empty;
                if(saveInteview(oModel, false) == false)
                    return false;
            }

            m_oDatabaseService.Database.SaveChanges();
            return true;
        }

        /// <summary>
        /// The type and model are cleared before UpdateRespondent, so the respondent state follows
        /// the now-empty context. The database is then reopened, and later queries such as
        /// SetInterview's reload go through it.
        /// </summary>
        public void CloseInteview()
        {
            m_oInterviewContext.SetInterviewType(null);
            m_oInterviewContext.SetModel(null);
            m_oInterviewContext.UpdateRespondent();

            m_oDatabaseService.ReopenDatabase();
        }

        /// <summary>
        /// Shows the save summary only when saveInteview reports success; exceptions raised while
        /// saving reach the caller unchanged.
        /// </summary>
        public void SaveInteview()
        {
            try
            {
                if (saveInteview(m_oInterviewContext.Model, false))
                    m_oSaveSummaryPresenter.Show();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns false for a null model, or when the context's savingInterview vetoes the save;
        /// nothing is written in that case. A model counts as new when bForceAddingNew is set (the
        /// import path) or when Stworzony still equals DateTime.MinValue. A new model gets the
        /// current time in Stworzony and is added to its typed table. Any exception is logged at
        /// debug level and rethrown.
        /// </summary>
        private bool saveInteview(IWywiadMainModel oModel, bool bForceAddingNew)
        {
            if (oModel == null)
                return false;

            try
            {
                if (m_oInterviewContext.savingInterview() == false)
                    return false;

                if (bForceAddingNew || oModel.Stworzony == DateTime.MinValue)
                {
                    oModel.Stworzony = DateTime.Now;

                    // dodajemy nowy wywiad w zaleznosci od typu modelu.
                    // trzeba rzutowac model, gdyz w przypadku derived class (FooModel: MainModel<specialFoo>)  EntityFramowork oczekuje dodania HOLDED modelu a nie MainModelu.
                    // w ten sposob nowy wywiad jest dodawany do odpowiedniej tabeli. 
                    if (oModel is InterviewType1Model)
                        m_oDatabaseService.Database.InterviewType1Models.Add(oModel as InterviewType1Model);
                    else if (oModel is InterviewType2Model)
                        m_oDatabaseService.Database.InterviewType2Models.Add(oModel as InterviewType2Model);
                    else if (oModel is InterviewType3Model)
                        m_oDatabaseService.Database.InterviewType3Models.Add(oModel as InterviewType3Model);
                    else if (oModel is InterviewType4Model)
                        m_oDatabaseService.Database.InterviewType4Models.Add(oModel as InterviewType4Model);
                    else if (oModel is InterviewType7Model)
                        m_oDatabaseService.Database.InterviewType7Models.Add(oModel as InterviewType7Model);
                }

                // The respondent data in the context is refreshed before SaveChanges, so the same
                // save writes that refresh too.
                m_oInterviewContext.UpdateRespondent();

                // Once the context reports the interview as signed, Modyfikacja keeps its last
                // value; only unsigned interviews get a new modification time.
                if (m_oInterviewContext.IsSigned == false)
                    oModel.Modyfikacja = DateTime.Now;

                m_oDatabaseService.Database.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                _notifier.LogDebug("Exception occurred while saving the interview.", ex);
                throw;
            }
        }

        /// <summary>
        /// The model is first reloaded through updateInterviewModel, so the XML includes all
        /// related entities and not just those loaded by the caller. The serializer is built for
        /// the runtime type, so fields of the concrete interview type are written. The text is
        /// written as UTF-8 into a memory stream and read back as a string.
        /// </summary>
        public string SerializeInterviewToXML(IWywiadMainModel oModel)
        {
            IWywiadMainModel oNewModel = updateInterviewModel(oModel);
            
            var xmlSerializer = new XmlSerializer(oNewModel.GetType());
            using (var ms = new MemoryStream())
            {
                using (var sw = new StreamWriter(ms, Encoding.UTF8))
                {
                    xmlSerializer.Serialize(sw, oNewModel);
                    ms.Flush();
                    // The stream must be rewound to the start; otherwise the reader would begin at
                    // the end of the written data and return an empty string.
                    ms.Position = 0;
                    using (var sr = new StreamReader(ms))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }
        

        /// <summary>
        /// This is a soft delete: rows stay in the database and are hidden from non-administrators
        /// by WywiadyFromUser. When wasSend is true, Wyslany is also stamped with the current time.
        /// One SaveChanges writes all changes, so the items are expected to be entities tracked by
        /// the current database context, such as those returned by WywiadyFromUser.
        /// </summary>
        public void RemoveInterviews(ICollection<IWywiadMainModel> colInterviews, bool wasSend = true)
        {
            foreach (var oInterview in colInterviews)
            {
                oInterview.CzyWyslanyKubSkasowany = true;
                if (wasSend)
                    oInterview.Wyslany = DateTime.Now;
            }

            m_oDatabaseService.Database.SaveChanges();
        }

        /// <summary>
        /// Only an administrator can restore; for anyone else the method returns without changes.
        /// Each interview loses its flag, its Wyslany returns to default(DateTime), which is
        /// DateTime.MinValue, and its signature is cleared, so restored interviews come back
        /// unsigned.
        /// </summary>
        public void RestoreInterviews(ICollection<IWywiadMainModel> colInterviews)
        {
            if (m_oUserContext.IsAdministrator == false)
                return;

            foreach (var oInterview in colInterviews)
            {
                oInterview.CzyWyslanyKubSkasowany = false;
                oInterview.Wyslany = new DateTime();
                oInterview.Podpis = string.Empty;
            }
            m_oDatabaseService.Database.SaveChanges();
            m_oDatabaseService.ReopenDatabase();
        }

        /// <summary>
        /// An empty stream yields 0 without parsing. Otherwise the whole stream is read and handed
        /// to the string overload.
        /// </summary>
        public int ImportInterviewFromXML(StreamReader oReader)
        {
            if (oReader.EndOfStream)
                return 0;

            string strXML = oReader.ReadToEnd();
            
            return ImportInterviewFromXML(strXML);
        }

        /// <summary>
        /// Returns 1 when an interview was saved and 0 otherwise. The XML is parsed twice: first as
        /// the base WywiadMainModel, only to learn CzescWywiadu, and then as the concrete type for
        /// that part. A part outside 1, 2, 3, 4 and 7 throws InvalidOperationException.
        /// </summary>
        public int ImportInterviewFromXML(string strXML)
        {
            if (string.IsNullOrEmpty(strXML))
                return 0;

            // koljene empty elements (zaczynajace sie od spacji - a nie od znacznika) i inne niewymagane znaki
            while(strXML.Length > 0 && strXML[0] != '<')
                strXML = strXML.Substring(1);

            // Text with no '<' is removed entirely by the loop above; for example "abc" becomes
            // empty, and the import then returns 0.
            if (strXML.Length == 0)
                return 0;

            XmlSerializer xmlSerializer = null;

            int nCzescWywiadu = -1;
            using (var reader = XmlReader.Create(new StringReader(strXML)))
            {
                // This base-type pass is used only to read CzescWywiadu; the resulting object is
                // thrown away.
                xmlSerializer = new XmlSerializer(typeof(WywiadMainModel));
                var oDummyModel = xmlSerializer.Deserialize(reader) as WywiadMainModel;
                if (oDummyModel == null)
                    return 0;
                nCzescWywiadu = oDummyModel.CzescWywiadu;
            }

            xmlSerializer = null;

            // The part number read in the first pass picks the concrete serializer, so the second
            // pass restores the fields of that interview type.
            switch (nCzescWywiadu)
            {
                case 1:
                    xmlSerializer = new XmlSerializer(typeof(InterviewType1Model));
                    break;
                case 2:
                    xmlSerializer = new XmlSerializer(typeof(InterviewType2Model));
                    break;
                case 3:
                    xmlSerializer = new XmlSerializer(typeof(InterviewType3Model));
                    break;
                case 4:
                    xmlSerializer = new XmlSerializer(typeof(InterviewType4Model));
                    break;
                case 7:
                    xmlSerializer = new XmlSerializer(typeof(InterviewType7Model));
                    break;
                default:
                    throw new InvalidOperationException();
            }

            // The model is later saved with bForceAddingNew set to true. It is therefore always
            // added as a new row, and its Stworzony is overwritten with the current time even if
            // the XML carried one.
            WywiadMainModel oModel = null;
            // A new reader is needed because the first one was consumed by the base-type pass.
            using (var reader = XmlReader.Create(new StringReader(strXML)))
            {
                oModel = xmlSerializer.Deserialize(reader) as WywiadMainModel;
                if (oModel == null)
                    return 0;

                // When the imported XML carries a non-empty Haslo and the current user is not an
                // administrator, that value is set as the current user's password.
                if (string.IsNullOrEmpty(oModel.Haslo) == false && m_oUserContext.IsAdministrator == false)
                    m_oUserService.SetPasswordToCurrentUser(oModel.Haslo);

                // Ownership is always reassigned to the logged-in user, whatever user the XML
                // named. The cast yields null if that user is not a User.
                oModel.User = m_oUserContext.LoggedUser as User;
            }

            // jesli w wywiadzie nie ma danych to nie ma co importowac.
            if (oModel.CzescWywiadu >= 0)
                return saveInteview(oModel, true) ? 1 : 0;

            return 0;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the input and builds lowercase hex text, two digits per byte,
        /// so MD5's 16 bytes give 32 characters. The regex puts a hyphen after every eight
        /// characters except the last group, because the lookahead rejects a match that ends the
        /// string. For example, "0123456789abcdef0123456789abcdef" becomes
        /// "01234567-89abcdef-01234567-89abcdef".
        /// </summary>
        private string getMd5Hash(MD5 md5Hash, string input)
        {
            // Convert the input string to a byte array and compute the hash. 
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes 
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data  
            // and format each one as a hexadecimal string. 
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" pads each byte to two lowercase digits; for example, byte 10 becomes "0a"
                // and not "a", which keeps the length fixed at 32.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string. 
            return Regex.Replace(sBuilder.ToString(), ".{8}(?!$)", "$0-");
        }

        /// <summary>
        /// For a non-null model, it resolves the interview type from the DI service using the part
        /// number as a string key (for example "7"). It then sets the type, the model and the
        /// respondent, in that order. A null model closes the current interview instead.
        /// </summary>
        private void updateContext(IWywiadMainModel oModel)
        {
            if (oModel != null)
            {
                var oInterviewType = m_oDIService.GetInstance<IInterviewType>(oModel.CzescWywiadu.ToString());
                m_oInterviewContext.SetInterviewType(oInterviewType);
                m_oInterviewContext.SetModel(oModel);
                m_oInterviewContext.UpdateRespondent();
                return;
            }

            CloseInteview();
        }

        /// <summary>
        /// Each new model gets the logged-in user as its owner and is not saved here, so its
        /// Stworzony is left as the model provides it. Any part number outside 1, 2, 3, 4 and 7
        /// throws InvalidOperationException.
        /// </summary>
        private WywiadMainModel createNewInterviewModel(int nInterviewType)
        {
            WywiadMainModel oNewModel;
            var oUser = m_oUserContext.LoggedUser as User;

            switch (nInterviewType)
            {
                case 1:
                    oNewModel = new InterviewType1Model();
                    oNewModel.User = oUser;
                    return oNewModel;
                case 2:
                    oNewModel = new InterviewType2Model();
                    oNewModel.User = oUser;
                    return oNewModel;
                case 3:
                    oNewModel = new InterviewType3Model();
                    oNewModel.User = oUser;
                    return oNewModel;
                case 4:
                    oNewModel = new InterviewType4Model();
                    oNewModel.User = oUser;
                    return oNewModel;
                case 7:
                    oNewModel = new InterviewType7Model();
                    oNewModel.User = oUser;
                    return oNewModel;
                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
