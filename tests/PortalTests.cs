/*
 * Drives the portal features through PortalApi, the BrasilApi bank lookup, the project download
 * service and the user controls, against a portal the constructor starts before each test. Logins
 * set PortalApi.user, so each API call acts as whoever logged in last; helpers log in, create a
 * uniquely named project and set the cutter's balance. UI tests run on the UI thread through
 * AdminTests.OnUi, host each control in a form of its own, read non-public fields by name and
 * await AdminTests.Answer for the text of the message a click shows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TeldeNia;
using TeldeNia.Dtos;
using TeldeNia.Services;
using TeldeNia.UserControls;
using Xunit;
using static TeldeNia.Dtos.Users;

namespace Tests
{
    /// <summary>
    /// The portal's jobs as the login, the cutter's and the designer's windows run them: through
    /// PortalApi, BrasilApi and ProjectDownloadService against the portal stand-in.
    /// </summary>
    public class PortalTests
    {
        const string Portal = "http://127.0.0.1:5080";
        const string Svg = "<svg xmlns=\"http://www.w3.org/2000/svg\"><rect width=\"10\" height=\"10\"/></svg>";

        public PortalTests()
        {
            Stands.Portal();
        }

        static SelectedFile Picked(string name, string text)
        {
            // Only the file name reaches the portal: the created project lists its image as
            // caixa.png, not the /tmp path. The stream is in memory, so an empty text gives an
            // empty upload.
            return new SelectedFile { filename = "/tmp/" + name, file = new MemoryStream(Encoding.UTF8.GetBytes(text)) };
        }

        static string Post(string path, string json)
        {
            // Sends the JSON as UTF-8 with a JSON content type and returns the response body.
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                return wc.UploadString(Portal + path, json);
            }
        }

        /// <summary>The stand-in's test-only route: the only way to give the cutter a balance.</summary>
        static void SetBalance(int amount)
        {
            Post("/_stub/balance", "{\"email\":\"cutter@example.com\",\"amount\":" + amount + "}");
        }

        static async Task LoginCutter()
        {
            // Asserting no error stops a test at a failed login rather than at a later call made
            // as the wrong user.
            Assert.Null((await PortalApi.LoginCutter("cutter@example.com", "cutter123")).error);
        }

        static async Task LoginDesigner()
        {
            Assert.Null((await PortalApi.LoginDesigner("designer@example.com", "designer123")).error);
        }

        /// <summary>A new project of the designer, as NewProjectUserControl creates it.</summary>
        static async Task<Project> NewProject()
        {
            await LoginDesigner();
            // The random suffix lets Single find this project among the designer's earlier ones.
            string name = "Caixa " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The first category and material come from the portal's own lists, so the project
            // refers to ones that exist.
            DefaultResponse response = await PortalApi.CreateNewProject(new Project
            {
                name = name,
                shortDescription = "Caixa de MDF",
                longDescription = "Caixa de MDF com tampa.",
                formattedPrice = "12",
                categories = (await PortalApi.GetProjecCategories()).Take(1).ToList(),
                materials = (await PortalApi.GetMaterials()).Take(1).ToList()
            }, new List<SelectedFile> { Picked("caixa.png", "png") }, Picked("caixa.svg", Svg));
            Assert.Null(response.error);
            // Reread from the designer's list so the project returned carries its id, images and
            // file as the portal stored them.
            return (await PortalApi.GetDesignerProjects()).Single(p => p.name == name);
        }

        [Fact]
        public async Task LoginSetsTheUsersRoleAndPassesOnThePortalsErrors()
        {
            // Each failure comes back in error rather than as an exception: empty fields, a wrong
            // password, and a cutter at the designer login.
            Assert.Equal("Informe o e-mail e a senha", (await PortalApi.LoginCutter("", "")).error);
            Assert.Equal("E-mail ou senha incorretos", (await PortalApi.LoginCutter("cutter@example.com", "errada")).error);
            Assert.Equal("Este usuário não é um designer!", (await PortalApi.LoginDesigner("cutter@example.com", "cutter123")).error);

            // A later login replaces PortalApi.user: the designer's type is read, then the
            // cutter's name.
            await LoginDesigner();
            Assert.Equal("Designer", PortalApi.user.type);
            Assert.False(Program.IsAdmin);
            await LoginCutter();
            Assert.Equal("Cortador Exemplo", PortalApi.user.name);
        }

        [Fact]
        public async Task DesignerCreatesAProjectWithItsImagesAndFile()
        {
            Project project = await NewProject();

            Assert.Equal("caixa.png", project.images.Single().path);
            // The project file URL serves back exactly the SVG that was uploaded.
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
                Assert.Equal(Svg, wc.DownloadString(project.projectFile.url));
        }

        [Fact]
        public async Task ProjectCreationIsRefusedBeforeAndByThePortal()
        {
            await LoginDesigner();
            // This project passes the price check but has an empty name and no categories or
            // materials.
            var project = new Project { name = "", formattedPrice = "12", categories = new List<ProjectCategory>(), materials = new List<Material>() };
            var images = new List<SelectedFile> { Picked("a.png", "png") };

            // Only the price is set here and its message is the one reported, so the price is
            // checked before the images and the file.
            Assert.Equal("Preço inválido", (await PortalApi.CreateNewProject(new Project { formattedPrice = "doze" }, images, Picked("a.svg", Svg))).error);
            Assert.Equal("Selecione pelo menos uma imagem", (await PortalApi.CreateNewProject(project, new List<SelectedFile>(), Picked("a.svg", Svg))).error);
            Assert.Equal("Selecione um arquivo de projeto", (await PortalApi.CreateNewProject(project, images, null)).error);
            // The name error arrives in the portal's list of errors rather than in error.
            Assert.Contains("O nome do projeto é obrigatório", (await PortalApi.CreateNewProject(project, images, Picked("a.svg", Svg))).errorsArray);
            // A project file the portal refuses (an empty one) is an error, not a success.
            project.name = "Vazio";
            project.shortDescription = project.longDescription = "Caixa";
            project.categories = (await PortalApi.GetProjecCategories()).Take(1).ToList();
            project.materials = (await PortalApi.GetMaterials()).Take(1).ToList();
            Assert.Equal("Nenhum arquivo enviado", (await PortalApi.CreateNewProject(project, images, Picked("a.svg", ""))).error);
        }

        /// <summary>After a project is created, the next one needs its own project file.</summary>
        [Fact]
        public void NewProjectFormAsksForAProjectFileAgainAfterACreation()
        {
            // Wait blocks on the login before entering the UI thread, so the form loads as the
            // designer.
            LoginDesigner().Wait();
            AdminTests.OnUi(async () =>
            {
                var form = Shown(new NewProjectUserControl());
                var categories = AdminTests.Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboBoxEditCategories");
                var materials = AdminTests.Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboBoxEditMaterials");
                // The combo boxes fill after the form loads, so the test waits for both before
                // choosing items.
                await AdminTests.Until(() => categories.Items.Count > 0 && materials.Items.Count > 0);
                // Each call fills every field with a new name, adds one image and clicks Create,
                // returning the message shown.
                Func<Task<string>> create = async () =>
                {
                    AdminTests.Field<DevExpress.XtraEditors.TextEdit>(form, "textEditProjectName").Text = "Caixa " + Guid.NewGuid().ToString("N").Substring(0, 8);
                    AdminTests.Field<DevExpress.XtraEditors.TextEdit>(form, "textEditShortDescription").Text = "Caixa";
                    AdminTests.Field<DevExpress.XtraEditors.MemoEdit>(form, "memoEditLongDescription").Text = "Caixa de MDF";
                    AdminTests.Field<DevExpress.XtraEditors.TextEdit>(form, "textEditPrice").Text = "12";
                    categories.SelectedItem = categories.Items[0];
                    materials.SelectedItem = materials.Items[0];
                    AdminTests.Field<List<SelectedFile>>(form, "images").Add(Picked("caixa.png", "png"));
                    Task<string> answer = AdminTests.Answer();
                    AdminTests.Field<Button>(form, "buttonCreateProject").PerformClick();
                    return await answer;
                };

                // The project file is set once, through the non-public field; the second creation
                // is refused because the form no longer holds it after the first success.
                typeof(NewProjectUserControl).GetField("projectFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Picked("caixa.svg", Svg));
                Assert.Equal("Seu projeto foi criado com sucesso", await create());
                Assert.Equal("Selecione um arquivo de projeto", await create());
            });
        }

        [Fact]
        public async Task DesignerEditsAProjectAndItsImages()
        {
            Project project = await NewProject();
            project.name += " v2";
            project.formattedPrice = "15";

            // Passing the existing images as the third argument leaves only the new image on the
            // project, as the check below shows.
            DefaultResponse response = await PortalApi.UpdateProject(project, new List<SelectedFile> { Picked("nova.png", "png2") }, project.images);

            Assert.Null(response.error);
            Project edited = await PortalApi.GetProject(project.id);
            Assert.Equal(project.name, edited.name);
            // The price text "15" comes back as the number 15.
            Assert.Equal(15f, edited.price);
            Assert.Equal("nova.png", edited.images.Single().path);
            // An image the portal refuses (an empty one) is an error, not a success.
            Assert.Equal("Nenhuma imagem enviada", (await PortalApi.UpdateProject(project, new List<SelectedFile> { Picked("vazia.png", "") }, null)).error);
        }

        [Fact]
        public void EditViewShowsARefusedProjectFile()
        {
            Project project = NewProject().Result;
            AdminTests.OnUi(async () =>
            {
                var edit = Shown(new EditProjectUserControl(project, null));
                // An empty file set into the non-public field is one the portal refuses.
                typeof(EditProjectUserControl).GetField("projectFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(edit, Picked("vazio.svg", ""));
                Task<string> answer = AdminTests.Answer();
                AdminTests.Field<Button>(edit, "buttonEditProject").PerformClick();
                Assert.Equal("Nenhum arquivo enviado", await answer);
            });
        }

        /// <summary>
        /// Runs posted callbacks at once and keeps what they throw: Mono's message loop drops what
        /// an async void handler throws, where .NET ends the program.
        /// </summary>
        class Caught : SynchronizationContext
        {
            /// <summary>
            /// Holds the last exception caught; a later one replaces it.
            /// </summary>
            public Exception Error;

            public override void Post(SendOrPostCallback d, object state)
            {
                // Runs the callback synchronously on the calling thread, so an exception is
                // recorded before Post returns.
                try { d(state); } catch (Exception e) { Error = e; }
            }
        }

        [Fact]
        public void ProjectInfoDownloadClickedBeforeTheProjectArrivesDoesNothing()
        {
            Project project = NewProject().Result;
            AdminTests.OnUi(async () =>
            {
                var info = Shown(new DesignerProjectInfoUserControl(project.id, null));
                SynchronizationContext ui = SynchronizationContext.Current;
                var caught = new Caught();
                // Installed only around the click so what the async void handler posts, its
                // exception included, reaches Caught; the UI context is restored in finally so the
                // awaits below return to the UI thread.
                SynchronizationContext.SetSynchronizationContext(caught);
                try
                {
                    // The click handler runs right after the control is created, before the
                    // project has arrived.
                    typeof(DesignerProjectInfoUserControl).GetMethod("pictureBoxDownload_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(info, new object[] { null, EventArgs.Empty });
                }
                finally { SynchronizationContext.SetSynchronizationContext(ui); }
                Assert.Null(caught.Error);
                // The control still loads the project afterwards, showing its name.
                await AdminTests.Until(() => AdminTests.Field<Label>(info, "labelProjectName").Text == project.name);
            });
        }

        [Fact]
        public async Task ExploreListsProjectsWithoutTheFileOfAnUnboughtOne()
        {
            Project project = await NewProject();
            await LoginCutter();

            // The cutter sees the designer's new project listed but has not bought it, so its file
            // is withheld; the single-project call still returns it.
            Project listed = (await PortalApi.GetProjects()).Single(p => p.id == project.id);

            Assert.False(listed.bought);
            Assert.Null(listed.projectFile);
            Assert.Equal(project.name, (await PortalApi.GetProject(project.id)).name);
        }

        /// <summary>A user control of the cutter's window, shown in a form of its own.</summary>
        static T Shown<T>(T control) where T : Control
        {
            // Showing the host form gives the control a handle and runs its load, which starts its
            // requests. The form is not closed.
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        [Fact]
        public void BuyingShowsThePortalsRefusalThenOffersTheDownload()
        {
            Project project = NewProject().Result;
            LoginCutter().Wait();
            // With no balance the first purchase is refused by the portal.
            SetBalance(0);
            AdminTests.OnUi(async () =>
            {
                var info = Shown(new CutterProjectInfoUserControl(project.id));
                var buy = AdminTests.Field<Button>(info, "buttonBuy");
                var download = AdminTests.Field<Button>(info, "buttonDownload");
                await AdminTests.Until(() => AdminTests.Field<Label>(info, "labelProjectName").Text == project.name);
                // Two messages follow each click: the first is answered and its text dropped, and
                // the second's text is returned.
                Func<Task<string>> confirmed = async () => { await AdminTests.Answer(); return await AdminTests.Answer(); };

                Task<string> refused = confirmed();
                buy.PerformClick();
                Assert.Equal("Saldo insuficiente!", await refused);
                Assert.True(buy.Visible);
                Assert.False(download.Visible);

                // 20 covers the project's price of 12, so this purchase is accepted.
                SetBalance(20);
                Task<string> bought = confirmed();
                buy.PerformClick();
                Assert.Equal("Projeto comprado com sucesso", await bought);
                // The buttons change after the message, so the swap is polled for.
                await AdminTests.Until(() => download.Visible && !buy.Visible);
            });
        }

        /// <summary>The cutter's window disposes a view built for a click once another replaces it.</summary>
        [Fact]
        public void CutterWindowDisposesTheViewsItReplaces()
        {
            LoginCutter().Wait();
            AdminTests.OnUi(() =>
            {
                var window = new frmPortalCutter();
                window.Show();
                Control panel = AdminTests.Field<Control>(window, "panelControlMain");
                // Invokes a non-public click handler of the window and returns the first control
                // then in the main panel.
                Func<string, Control> click = handler =>
                {
                    typeof(frmPortalCutter).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty });
                    return panel.Controls[0];
                };

                Control wallet = click("labelControlWallet_Click");
                Control profile = click("LabelControlMyData_Click");
                click("labelControlExplore_Click");
                // Once Explore is shown, the wallet view from two clicks back is disposed, while
                // the profile view shown just before it is not.
                Assert.True(wallet.IsDisposed);
                Assert.False(profile.IsDisposed);
                // OnUi takes a function returning a task, so the synchronous body returns a
                // completed one.
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void WalletShowsBalanceAndTransactionsAndAnEmptyDepositIsRefused()
        {
            LoginCutter().Wait();
            SetBalance(30);
            AdminTests.OnUi(async () =>
            {
                var wallet = Shown(new WalletUserControl());
                // The balance set through the test route shows in Brazilian currency format, and
                // its adjustment appears among the transactions.
                await AdminTests.Until(() => AdminTests.Field<Label>(wallet, "labelBalance").Text == "R$ 30,00");
                Assert.Contains(AdminTests.Field<ListBox>(wallet, "listBoxTransactions").Items.Cast<string>(), item => item.Contains("Ajuste de saldo (teste)"));

                Task<string> refused = AdminTests.Answer();
                // A deposit with nothing entered ends in an error message instead of a payment
                // link.
                AdminTests.Field<Button>(wallet, "buttonDeposit").PerformClick();
                Assert.StartsWith("Não foi possível gerar o link de pagamento", await refused);
            });
        }

        [Fact]
        public async Task ProfileSavesBankDataAndPictureAndNamesTheBank()
        {
            await LoginDesigner();
            User user = await PortalApi.GetUser();
            // Bank code and account are changed on the user read from the portal, so the update
            // sends the other values unchanged.
            user.bankCode = 341;
            user.account = "12345-6";

            Assert.Null((await PortalApi.UpdateUser(user)).error);
            // The URL returned by the upload becomes the user's image URL.
            PortalApi.UploadFileResponse upload = await PortalApi.UploadUserImage(new MemoryStream(Encoding.UTF8.GetBytes("png")), "/tmp/eu.png");
            User saved = await PortalApi.GetUser();
            Assert.Equal("12345-6", saved.account);
            Assert.Equal(upload.url, saved.imageUrl);
            Assert.Equal("Itaú Unibanco S.A.", await BrasilApi.getBankName(saved.bankCode));
            // An unknown bank code gives an empty name rather than an error.
            Assert.Equal("", await BrasilApi.getBankName(999));
        }

        /// <summary>A cleared bank code box is saved as no bank (0), as the profile shows one.</summary>
        [Fact]
        public void ProfileSavesWithTheBankCodeCleared()
        {
            LoginDesigner().Wait();
            AdminTests.OnUi(async () =>
            {
                var profile = Shown(new UserProfileUserControl());
                var bankCode = AdminTests.Field<DevExpress.XtraEditors.TextEdit>(profile, "textEditBankCode");
                // Waits for the loaded profile to fill the box, then clears it.
                await AdminTests.Until(() => bankCode.Text != "");
                bankCode.Text = "";

                Task<string> saved = AdminTests.Answer();
                AdminTests.Field<Button>(profile, "buttonSave").PerformClick();
                Assert.Equal("Seu perfil foi atualizado com sucesso", await saved);
                Assert.Equal(0, (await PortalApi.GetUser()).bankCode);
            });
        }

        /// <summary>
        /// What /download/{projectId}/{token} runs: an unbought project's file is refused (the
        /// bought one is ServiceTests' download).
        /// </summary>
        [Fact]
        public async Task DownloadRefusesAnUnboughtProject()
        {
            await LoginCutter();
            Project unbought = (await PortalApi.GetProjects()).First(p => !p.bought);
            // The token comes from the portal's auth route with the cutter's credentials, as the
            // download route receives it.
            string token = (string)JObject.Parse(Post("/auth", "{\"email\":\"cutter@example.com\",\"password\":\"cutter123\"}"))["token"];
            // Same temporary folder as the conversion tests; it is created in case this test runs
            // first.
            string path = Path.Combine(Path.GetTempPath(), "EltaToFiles", "portal-test.svg");
            Directory.CreateDirectory(Path.GetDirectoryName(path));

            // A download that finished gives null, and the assertion then fails on a null message
            // rather than throwing.
            Assert.Equal("Erro ao baixar o arquivo do projeto.", Download(path, unbought.id, token)?.Message);
        }

        /// <summary>Runs the download as frmDownloadProjectProgress does; returns the error reported
        /// before the download finished, or null once it finished.</summary>
        static Exception Download(string path, int projectId, string token)
        {
            // Set by whichever comes first: the status saying the download finished, or an error.
            var done = new ManualResetEventSlim();
            Exception error = null;
            Task.Run(() => ProjectDownloadService.DownloadAndOpen(path, projectId.ToString(), token, p => { },
                status => { if (status.StartsWith("Download concluído")) done.Set(); },
                e => { if (!done.IsSet) { error = e; done.Set(); } }));
            // Thirty seconds bound the wait; timing out fails the test.
            Assert.True(done.Wait(30000));
            return error;
        }
    }
}
