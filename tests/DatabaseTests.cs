/*
 * Exercises the database-backed services through a fresh BeldevexEnvironment per block. The tests
 * cover user login and administrator seeding, the save, list and reopen round trip for each
 * interview type, and the links between respondent, household members and income. They also cover
 * XML export and import, signing, removal and restore, and the shipped settings and dictionaries.
 * Most blocks chain LogIn onto the constructor and then use the returned environment's Resolve.
 * When a later block must see an earlier block's data, the earlier environment's Folder is passed
 * to the next constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Beldevex.DB;
using AlmeTec.Interfaces;
using IxneRex.Models;
using IxneRex.Models.Interview;
using IxneRex.Models.Interview.Common;
using IxneRex.Services;
using Mono.Unix;
using TelvaRia.Interfaces;
using Xunit;

namespace Beldevex.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Covers three things: an unknown login is created on first LogIn, the Administrator row
        /// exists exactly once, and a wrong password or an ordinary new login gives no
        /// administrator session.
        /// </summary>
        [Fact]
        public void LoginCreatesUserRefusesWrongPasswordAndSeedsAdministratorOnce()
        {
            using (var oEnv = new BeldevexEnvironment())
            {
                var oUsers = oEnv.Resolve<IUserService>();
                Assert.False(oUsers.LoginExist("jan"));
                oEnv.LogIn("jan");
                Assert.True(oUsers.LoginExist("jan"));

                // The database is opened from the settings path right before counting. A seed
                // repeated on opening would make the count below 2 instead of 1.
                oEnv.Resolve<IDatabaseService>().OpenDatabase(oEnv.Resolve<ISettings>().DatabaseFilePath);
                // The concrete DatabaseService is resolved, not IDatabaseService, because its
                // Database property with the Users set is what gets counted.
                Assert.Equal(1, oEnv.Resolve<DatabaseService>().Database.Users.Count(u => u.Login == "Administrator"));
            }
            using (var oEnv = new BeldevexEnvironment())
            {
                // A failed Login is checked on two sides: the false result, and LoggedUser still
                // null afterwards.
                Assert.False(oEnv.Resolve<IUserService>().Login("Administrator", "zle"));
                Assert.Null(oEnv.Resolve<IUserContext>().LoggedUser);
                oEnv.LogIn("z");
                Assert.False(oEnv.Resolve<IUserContext>().IsAdministrator);
            }
        }

        /// <summary>
        /// One nested value per type, read back through SetInterview's own loading.
        /// </summary>
        public static readonly Dictionary<int, Func<IWywiadMainModel, Nested>> NestedValue =
            new Dictionary<int, Func<IWywiadMainModel, Nested>>
            {
                { 1, m => new Nested(v => ((InterviewType1Model)m).SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.Opis = v, () => ((InterviewType1Model)m).SytuacjaZdrowotna.SytuacjaNiepelnosprawnych.Opis) },
                { 2, m => new Nested(v => ((InterviewType2Model)m).PomocOsobyRodziny.MiejscowoscData.Miejscowosc = v, () => ((InterviewType2Model)m).PomocOsobyRodziny.MiejscowoscData.Miejscowosc) },
                { 3, m => new Nested(v => ((InterviewType3Model)m).AktualizacjaWywiadu.MiejscowoscData.Miejscowosc = v, () => ((InterviewType3Model)m).AktualizacjaWywiadu.MiejscowoscData.Miejscowosc) },
                { 4, m => new Nested(v => ((InterviewType4Model)m).AktualizacjaSytuacji.Opis = v, () => ((InterviewType4Model)m).AktualizacjaSytuacji.Opis) },
                { 7, m => new Nested(v => ((InterviewType7Model)m).SytuacjaKryzysowa.MiejscowoscData.Miejscowosc = v, () => ((InterviewType7Model)m).SytuacjaKryzysowa.MiejscowoscData.Miejscowosc) },
            };

        /// <summary>
        /// Pairs a setter and a getter over one string property, so a test can write a value before
        /// saving and read it back after reopening without casting to the model type itself. Both
        /// lambdas capture the model instance they were built from.
        /// </summary>
        public class Nested
        {
            public readonly Action<string> Set;
            public readonly Func<string> Get;
            public Nested(Action<string> oSet, Func<string> oGet) { Set = oSet; Get = oGet; }
        }

        /// <summary>
        /// Round-trips one new interview per type. It sets the respondent's surname and one value
        /// deep in a sub-object, then saves and closes. It then reopens the single listed interview
        /// and compares both values, the type number and the creator's login.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(7)]
        public void NewInterviewIsSavedListedAndReopenedWithItsSubObjects(int nTyp)
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                var oService = oEnv.Resolve<IWywiadService>();
                var oContext = oEnv.Resolve<IInterviewContext>();
                oService.NewWywiad(nTyp);
                // The type object's class name must end in the type number. For nTyp 3, cutting
                // the 13-character prefix from InterviewType3 leaves "3".
                Assert.Equal(nTyp.ToString(), oContext.InterviewType.GetType().Name.Substring("InterviewType".Length));
                oContext.Model.Respondent.Nazwisko = "Kowalska";
                // NestedValue only has keys 1, 2, 3, 4 and 7. Any other type number throws
                // KeyNotFoundException at this lookup.
                NestedValue[nTyp](oContext.Model).Set("Radom");
                oService.SaveInteview();
                oService.CloseInteview();
                // Model must be null after closing, so every value checked below comes from what
                // SetInterview loads, not from the object still in memory.
                Assert.Null(oContext.Model);

                // Single both fetches the saved interview and asserts that this user's list holds
                // exactly one.
                var oSaved = oService.WywiadyFromUser().Single();
                oService.SetInterview(oSaved);
                Assert.Equal(nTyp, oContext.Model.CzescWywiadu);
                Assert.Equal("Kowalska", oContext.Model.Respondent.Nazwisko);
                // A new Nested is built from the reopened model, because the first one's lambdas
                // still point at the closed model.
                Assert.Equal("Radom", NestedValue[nTyp](oContext.Model).Get());
                Assert.Equal("jan", oContext.Model.User.Login);
            }
        }

        /// <summary>
        /// The type 1 model starts with 14 household member slots. Member 0 and the respondent
        /// mirror each other in both directions, and members' incomes add up to the household
        /// total.
        /// </summary>
        [Fact]
        public void MemberZeroFollowsRespondentAndIncomesMakeTheHouseholdTotal()
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                oEnv.Resolve<IWywiadService>().NewWywiad(1);
                var oModel = (InterviewType1Model)oEnv.Resolve<IInterviewContext>().Model;
                Assert.Equal(14, oModel.CzlonkowieRodziny.Count);

                // Each edit is followed by ChangeMade with the changed property's name, and the
                // copy to the linked person is checked after that call.
                oModel.Respondent.Imie = "Ewa";
                oModel.Respondent.ChangeMade("Imie");
                Assert.Equal("Ewa", oModel.GetCzlonekRodziny(0).Imie);
                var oCzlonek0 = oModel.GetCzlonekRodziny(0);
                oCzlonek0.Nazwisko = "Nowak";
                oCzlonek0.ChangeMade("Nazwisko");
                Assert.Equal("Nowak", oModel.Respondent.Nazwisko);

                // Member 0's income gets no ChangeMade of its own, yet the total read after member
                // 3's ChangeMade includes it: 1200.5 + 800 = 2000.5.
                oCzlonek0.Dochod.Add(new ZrodloDochodu { HaPrzel = 1200.5 });
                oModel.GetCzlonekRodziny(3).Dochod.Add(new ZrodloDochodu { HaPrzel = 800 });
                oModel.GetCzlonekRodziny(3).ChangeMade("Dochod");
                // The expected text comes from ToString under the current culture rather than from
                // a literal, so the check holds whatever decimal separator the culture uses.
                Assert.Equal((2000.5).ToString(), oModel.DochodWydatki.DochodKwota);
            }
        }

        /// <summary>
        /// Serializes a saved type 2 interview to XML, imports the text back, and checks that the
        /// Haslo carried in it becomes the logged user's password.
        /// </summary>
        [Fact]
        public void ExportedInterviewImportsAgainAndItsHasloBecomesThePassword()
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                var oService = oEnv.Resolve<IWywiadService>();
                oService.NewWywiad(2);
                var oModel = oEnv.Resolve<IInterviewContext>().Model;
                oModel.Respondent.Imie = "Olga";
                ((TelvaRia.Models.Interview.WywiadMainModel)oModel).Haslo = "tajne";
                oService.SaveInteview();
                string strXml = oService.SerializeInterviewToXML(oModel);
                oService.CloseInteview();

                // The import reports one interview. The saved original is not replaced, so two of
                // the user's interviews then share the respondent's first name.
                Assert.Equal(1, oService.ImportInterviewFromXML(strXml));
                Assert.Equal(2, oService.WywiadyFromUser().Count(w => w.Respondent.Imie == "Olga"));
                // LoggedUser is read after ReopenDatabase, so the check shows that the imported
                // Haslo outlasts a reopen of the database.
                oEnv.Resolve<IDatabaseService>().ReopenDatabase();
                Assert.Equal("tajne", oEnv.Resolve<IUserContext>().LoggedUser.Haslo);
            }
        }

        /// <summary>
        /// SignInterview returns true whether or not the user agrees, so the result alone does not
        /// show a signature. IsSigned and Podpis do.
        /// </summary>
        [Fact]
        public void SignatureIsMadeOnlyWhenAgreedAndCanBeRemoved()
        {
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                var oService = oEnv.Resolve<IWywiadService>();
                var oContext = oEnv.Resolve<IInterviewContext>();
                oService.NewWywiad(3);
                oEnv.SignPresenter.Agree = false;
                Assert.True(oService.SignInterview());
                Assert.False(oContext.IsSigned);

                oEnv.SignPresenter.Agree = true;
                Assert.True(oService.SignInterview());
                Assert.True(oContext.IsSigned);
                // Podpis must be four groups of eight lowercase hex digits joined by hyphens, 35
                // characters in all.
                Assert.Matches("^[0-9a-f]{8}(-[0-9a-f]{8}){3}$", oContext.Model.Podpis);
                // The hash the sign presenter displayed must be the exact value stored on the
                // model.
                Assert.Equal(oContext.Model.Podpis, oEnv.SignPresenter.ShownHash);

                // No SaveInteview is called in this test, yet after closing exactly one interview
                // is listed, and its Podpis is null or empty.
                Assert.True(oService.RemoveSignature(oContext.Model));
                oService.CloseInteview();
                Assert.True(string.IsNullOrEmpty(oService.WywiadyFromUser().Single().Podpis));
            }
        }

        /// <summary>
        /// Three environments share one folder. The owner removes his interview, the administrator
        /// sees it flagged and restores it, and the owner sees it again. The owner's own restore
        /// after a second removal brings nothing back.
        /// </summary>
        [Fact]
        public void RemovedInterviewsComeBackOnlyThroughTheAdministrator()
        {
            // Declared outside the first block so the folder path can be handed to the next two
            // environments, which find the same data there.
            string strFolder;
            using (var oEnv = new BeldevexEnvironment().LogIn("jan"))
            {
                strFolder = oEnv.Folder;
                var oService = oEnv.Resolve<IWywiadService>();
                oService.NewWywiad(7);
                oService.SaveInteview();
                oService.RemoveInterviews(oService.WywiadyFromUser());
                Assert.Empty(oService.WywiadyFromUser());
            }
            using (var oEnv = new BeldevexEnvironment(strFolder).LogIn("Administrator", "<ADMIN_PASSWORD>"))
            {
                var oService = oEnv.Resolve<IWywiadService>();
                var colAll = oService.WywiadyFromUser();
                // The administrator's list includes the removed interview, and its
                // CzyWyslanyKubSkasowany is true.
                Assert.True(colAll.Single().CzyWyslanyKubSkasowany);
                oService.RestoreInterviews(colAll);
            }
            using (var oEnv = new BeldevexEnvironment(strFolder).LogIn("jan"))
            {
                var oService = oEnv.Resolve<IWywiadService>();
                var colMine = oService.WywiadyFromUser();
                Assert.Single(colMine);
                oService.RemoveInterviews(colMine);
                // The owner calls RestoreInterviews on the collection he just removed, and his
                // list stays empty. Only the administrator's restore in the previous block brought
                // the interview back.
                oService.RestoreInterviews(colMine);
                Assert.Empty(oService.WywiadyFromUser());
            }
        }

        [Fact]
        public void ShippedDictionaryAndConfigurationAreRead()
        {
            using (var oEnv = new BeldevexEnvironment())
            {
                var oSettings = oEnv.Resolve<ISettings>();
                Assert.True(oEnv.Resolve<ISettingsService>().SettingsLoaded);
                // Only the loopback host is fixed; the port after the colon may be any value.
                Assert.StartsWith("http://127.0.0.1:", oSettings.HeliosServer);
                Assert.Equal("data/Beldevex.db", oSettings.DatabaseFilePath);
                // The database file's Unix mode, read through Mono.Unix, must be read and write
                // for owner and group and nothing for others, which is 0660.
                Assert.Equal(FileAccessPermissions.UserRead | FileAccessPermissions.UserWrite | FileAccessPermissions.GroupRead | FileAccessPermissions.GroupWrite,
                    new UnixFileInfo(oSettings.DatabaseFilePath).FileAccessPermissions);
                // TerminalId only has to be present; its value is not checked.
                Assert.False(string.IsNullOrEmpty(oSettings.TerminalId));

                var oDictonary = oEnv.Resolve<ICentralDictonaryService>();
                // Dictionary "1" holds exactly the keys K and M. The keys are sorted first, so the
                // dictionary's own order does not matter.
                Assert.Equal(new[] { "K", "M" }, oDictonary.GetDictonary("1").Keys.OrderBy(k => k));
                Assert.Equal("brak", oDictonary.GetDictonary("5")["00"]);
                // Dictionaries "2" to "8" must each hold entries, while an unknown name such as
                // "99" gives an empty dictionary rather than an exception.
                for (int i = 2; i <= 8; i++)
                    Assert.NotEmpty(oDictonary.GetDictonary(i.ToString()));
                Assert.Empty(oDictonary.GetDictonary("99"));
            }
        }
    }
}
