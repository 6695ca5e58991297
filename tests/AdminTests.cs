/*
 * Tests for the admin password form and the admin panel, driven through the panel's private fields
 * on one shared UI thread. OnUi posts each test body to a single UiContext, which is created once
 * through Stands.UiThread. It blocks the test thread until the body finishes, then disposes that
 * thread's forms. Until polls a condition, Answer accepts the next modal box, and Select switches
 * tabs and selects a matching grid row. Each panel test logs in as admin through PortalApi, clicks
 * buttons, and waits for the grids to show the portal's new state; Tag keeps created names
 * distinct.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TeldeNia;
using TeldeNia.Dtos;
using TeldeNia.Services;
using Xunit;
using static TeldeNia.Dtos.Users;

namespace Tests
{
    /// <summary>
    /// The internal configuration: the admin password (frmConfigPass) and the admin panel with its
    /// dialogs, against the portal's stand-in.
    /// </summary>
    public class AdminTests
    {
        /// <summary>Names this run's users and entries apart from a stand-in that earlier runs have used.</summary>
        static readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// xUnit builds a new instance for each test, so Stands.Portal runs before every test in
        /// this class.
        /// </summary>
        public AdminTests()
        {
            Stands.Portal();
        }

        /// <summary>
        /// Runs every continuation on the UI thread. Mono's WinForms context posts through one
        /// control of the first UI thread of the process, and resumes with a plain context set, so
        /// later awaits would go on a pool thread.
        /// </summary>
        class UiContext : SynchronizationContext
        {
            /// <summary>
            /// The handle is created in the constructor on the thread that builds the context, so
            /// BeginInvoke and Invoke on this control always run on that thread.
            /// </summary>
            readonly Control target = new Control();

            public UiContext() { target.CreateControl(); }

            public override void Post(SendOrPostCallback d, object state)
            {
                // The context reinstalls itself inside each callback, so an await in the body
                // captures it again and resumes on the same thread.
                target.BeginInvoke((Action)(() => { SetSynchronizationContext(this); d(state); }));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                target.Invoke((Action)(() => d(state)));
            }

            /// <summary>
            /// Copies share the one instance, so a captured copy still posts through the same
            /// control.
            /// </summary>
            public override SynchronizationContext CreateCopy() { return this; }
        }

        /// <summary>
        /// The context is created lazily on the first OnUi call and reused by every later test in
        /// the process.
        /// </summary>
        static UiContext ui;

        /// <summary>
        /// Runs body on the tests' one UI thread (Mono ends a second thread's message loop badly)
        /// and waits for it. Mono's context is kept off for the while (a global switch).
        /// </summary>
        internal static void OnUi(Func<Task> body)
        {
            // Only the first call creates the context, on the thread that Stands.UiThread
            // supplies; later calls reuse it.
            if (ui == null)
            {
                Stands.UiThread(() => ui = new UiContext());
            }
            // The body's success or exception comes back to the blocked caller through this task.
            var done = new TaskCompletionSource<bool>();
            ui.Post(async _ =>
            {
                // While the switch is off, creating controls in the body leaves the current
                // context in place; the finally block turns it back on.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                try { await body(); done.SetResult(true); }
                catch (Exception ex) { done.SetException(ex); }
                finally
                {
                    // The forms are listed before being disposed because disposing changes
                    // OpenForms. Only forms owned by this thread are disposed, so the next test
                    // starts with none of them open.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList()) f.Dispose();
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            }, null);
            // The test thread blocks here, and a failed assert inside the body is rethrown here so
            // the test fails.
            done.Task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// The condition is polled up to 200 times at 50 ms, which is about ten seconds, and then
        /// asserted once more. A condition that is already true returns at once without a delay.
        /// </summary>
        internal static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        /// <summary>
        /// Waits for the next modal box the code opens (an input box, or Mono's message box), types
        /// text in it when given, accepts it (Yes or OK) and returns the message it showed.
        /// </summary>
        internal static async Task<string> Answer(string text = null)
        {
            Form box = null;
            // The newest visible modal form on this thread is chosen; the assignment inside the
            // lambda keeps the form that was found.
            await Until(() => (box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !f.InvokeRequired)) != null);
            // Reads a private field by name. It yields null when the form has no such field, as
            // with an input box.
            Func<string, object> field = name => box.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box);
            TextBox input = box.Controls.OfType<TextBox>().FirstOrDefault();
            if (input != null && text != null) input.Text = text;
            // Boxes whose button field starts with "Yes" get Yes. A missing field converts to an
            // empty string, so those boxes get OK.
            box.DialogResult = Convert.ToString(field("msgbox_buttons")).StartsWith("Yes") ? DialogResult.Yes : DialogResult.OK;
            await Until(() => !box.Visible);
            // The message box text is returned if there is one; otherwise the form's caption is
            // returned.
            return (field("msgbox_text") as string) ?? box.Text;
        }

        /// <summary>
        /// If no field has that name, GetField returns null and the call throws, which fails the
        /// test.
        /// </summary>
        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Selects a tab of the panel (which loads its list) and the grid row that matches.</summary>
        static async Task<T> Select<T>(frmAdminPanel panel, string tab, string grid, Func<T, bool> match)
        {
            // Selecting the page is what makes the panel load that tab's list.
            var tabs = Field<DevExpress.XtraTab.XtraTabControl>(panel, "tabControl");
            tabs.SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(panel, tab);
            var gridControl = Field<DevExpress.XtraGrid.GridControl>(panel, grid);
            // Waits until a bound row satisfies the match, so callers can wait on a grid change
            // and select the row in one step.
            await Until(() => Rows<T>(gridControl).Any(match));
            DataGridViewRow row = gridControl.Rows.Cast<DataGridViewRow>().First(r => match((T)r.DataBoundItem));
            // Setting the current cell makes the panel's edit and delete buttons act on this row.
            gridControl.CurrentCell = row.Cells[0];
            return (T)row.DataBoundItem;
        }

        static IEnumerable<T> Rows<T>(DevExpress.XtraGrid.GridControl grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (T)r.DataBoundItem);
        }

        static async Task<frmAdminPanel> OpenPanel()
        {
            // Logs in as admin and asserts there is no error before the panel exists, so every
            // panel call runs with admin rights.
            Assert.Null((await PortalApi.LoginAdmin("dev@example.com", "admin123")).error);
            var panel = new frmAdminPanel();
            panel.Show();
            return panel;
        }

        static T Opened<T>() where T : Form
        {
            // Returns the most recently opened form of type T that is not disposed, and throws if
            // there is none.
            return Application.OpenForms.OfType<T>().Last(f => !f.IsDisposed);
        }

        static void Click(Form form, string button)
        {
            Field<DevExpress.XtraEditors.SimpleButton>(form, button).PerformClick();
        }

        [Fact]
        public void OnlyTheAdminPasswordOpensTheInternalConfiguration()
        {
            OnUi(async () =>
            {
                // A non-admin account is refused at login with the same permission message that
                // the form shows later.
                Assert.Equal("Permissão insuficiente!", (await PortalApi.LoginAdmin("designer@example.com", "designer123")).error);

                // IsAdmin is static, so it is reset here; otherwise the last assert could pass
                // because of another test.
                Program.IsAdmin = false;
                var pass = new frmConfigPass();
                pass.Show();
                Field<DevExpress.XtraEditors.TextEdit>(pass, "txtSenha").Text = "errada";
                // Answer is started before the click so it is already polling when the box opens.
                // Its continuations are posted to this thread and run while the box is showing.
                Task<string> refused = Answer();
                Click(pass, "btnAccess");
                Assert.Equal("Permissão insuficiente!", await refused);
                // A wrong password ends the dialog with Cancel and leaves the admin flag unset.
                Assert.Equal(DialogResult.Cancel, pass.DialogResult);
                Assert.False(Program.IsAdmin);

                pass = new frmConfigPass();
                pass.Show();
                Field<DevExpress.XtraEditors.TextEdit>(pass, "txtSenha").Text = "admin123";
                Click(pass, "btnAccess");
                // The right password's result is set later, so the test waits for it instead of
                // checking straight after the click.
                await Until(() => pass.DialogResult != DialogResult.None);
                Assert.Equal(DialogResult.OK, pass.DialogResult);
                Assert.True(Program.IsAdmin);
            });
        }

        [Fact]
        public void UsersTabAddsEditsAndDeletesAUser()
        {
            OnUi(async () =>
            {
                frmAdminPanel panel = await OpenPanel();
                var grid = Field<DevExpress.XtraGrid.GridControl>(panel, "gridControlUsers");
                // Waits for the users list to load before reading its rows.
                await Until(() => grid.Rows.Count > 0);
                // The type column shows each user's type.
                DataGridViewRow admin = grid.Rows.Cast<DataGridViewRow>().First(r => ((User)r.DataBoundItem).email == "dev@example.com");
                Assert.Equal("Admin", admin.Cells["gridColumn6"].FormattedValue);

                Click(panel, "buttonNewUser");
                var add = Opened<frmAddUser>();
                Field<DevExpress.XtraEditors.TextEdit>(add, "textEditName").Text = "Ana " + Tag;
                Field<DevExpress.XtraEditors.TextEdit>(add, "textEditEmail").Text = "ana." + Tag + "@example.com";
                Field<DevExpress.XtraEditors.TextEdit>(add, "textEditPassword").Text = "segredo1";
                Field<DevExpress.XtraEditors.TextEdit>(add, "textEditConfirmPassword").Text = "segredo1";
                Field<DevExpress.XtraEditors.ComboBoxEdit>(add, "comboBoxEditType").EditValue = "Cutter";
                Click(add, "buttonSave");
                // Select waits until the new user's row appears and selects it, so buttonEditUser
                // acts on it.
                User ana = await Select<User>(panel, "tabUsers", "gridControlUsers", u => u.email == "ana." + Tag + "@example.com");
                // The add dialog is expected to close only after a successful save.
                await Until(() => !add.Visible);
                Assert.Equal("Cutter", ana.type);

                Click(panel, "buttonEditUser");
                var edit = Opened<frmEditUser>();
                Field<DevExpress.XtraEditors.TextEdit>(edit, "textEditName").Text = "Ana Editada " + Tag;
                Field<DevExpress.XtraEditors.ComboBoxEdit>(edit, "comboBoxEditType").EditValue = "Designer";
                Click(edit, "buttonSave");
                await Until(() => !edit.Visible);
                // Waits until both the new name and the new type show in the grid, then selects
                // that row for the delete.
                ana = await Select<User>(panel, "tabUsers", "gridControlUsers", u => u.name == "Ana Editada " + Tag && u.type == "Designer");

                // The confirmation box names the user, and Answer accepts it with Yes.
                Task<string> confirm = Answer();
                Click(panel, "buttonDeleteUser");
                Assert.Contains("Ana Editada " + Tag, await confirm);
                // The check uses the id because the name alone could match a leftover row.
                await Until(() => !Rows<User>(grid).Any(u => u.id == ana.id));
            });
        }

        [Fact]
        public void ProjectsTabEditsAndDeletesAProject()
        {
            OnUi(async () =>
            {
                frmAdminPanel panel = await OpenPanel();
                // The project is created through the API with the first category and material, one
                // image and an svg, each file holding a single byte.
                var created = (CreateProjectResponse)await PortalApi.CreateNewProject(new Project
                {
                    name = "Caixa " + Tag, shortDescription = "Caixa", longDescription = "Caixa de MDF", formattedPrice = "5",
                    categories = (await PortalApi.GetProjecCategories()).Take(1).ToList(),
                    materials = (await PortalApi.GetMaterials()).Take(1).ToList(),
                },
                    new List<SelectedFile> { new SelectedFile { filename = "caixa.png", file = new MemoryStream(new byte[] { 1 }) } },
                    new SelectedFile { filename = "caixa.svg", file = new MemoryStream(new byte[] { 2 }) });

                Project project = await Select<Project>(panel, "tabProjects", "gridControlProjects", p => p.id == created.id);
                DataGridViewRow row = Field<DevExpress.XtraGrid.GridControl>(panel, "gridControlProjects").CurrentRow;
                // The author column of a project created as admin shows "Administrador".
                Assert.Equal("Administrador", row.Cells["authorColumn"].FormattedValue);

                Click(panel, "buttonEditProject");
                var edit = Opened<frmEditProject>();
                var name = Field<DevExpress.XtraEditors.TextEdit>(edit, "textEditName");
                // The new name is typed only after the form shows the loaded name, so it is typed
                // over data that has already loaded.
                await Until(() => name.Text == "Caixa " + Tag);
                name.Text = "Caixa Editada " + Tag;
                // The price is formatted in the current culture, the same way the form reads it.
                Field<DevExpress.XtraEditors.TextEdit>(edit, "textEditPrice").Text = 7.5f.ToString();
                Field<DevExpress.XtraEditors.CheckEdit>(edit, "checkEditPremium").Checked = true;
                Click(edit, "buttonSave");
                project = await Select<Project>(panel, "tabProjects", "gridControlProjects", p => p.name == "Caixa Editada " + Tag);
                await Until(() => !edit.Visible);
                Assert.Equal(7.5f, project.price);
                Assert.True(project.premium);

                Task<string> confirm = Answer();
                Click(panel, "buttonDeleteProject");
                Assert.Contains("Caixa Editada " + Tag, await confirm);
                // Waits until no row has the deleted project's id.
                await Until(() => Rows<Project>(Field<DevExpress.XtraGrid.GridControl>(panel, "gridControlProjects")).All(p => p.id != project.id));
            });
        }

        /// <summary>Categories and materials share the same three buttons over their own routes.</summary>
        [Theory]
        [InlineData("tabCategories", "gridControlCategories", "buttonNewCategory", "buttonEditCategory", "buttonDeleteCategory")]
        [InlineData("tabMaterials", "gridControlMaterials", "buttonNewMaterial", "buttonEditMaterial", "buttonDeleteMaterial")]
        public void CategoriesAndMaterialsTabsAddEditAndDelete(string tab, string grid, string add, string edit, string delete)
        {
            OnUi(async () =>
            {
                frmAdminPanel panel = await OpenPanel();
                // A match that is always true just waits for the tab's list to load with at least
                // one row.
                await Select<object>(panel, tab, grid, x => true);

                // The text is typed into the input box that the add button opens.
                Task<string> answer = Answer("Novo " + Tag);
                Click(panel, add);
                await answer;
                // Rows are matched by their ToString, because the theory does not know whether the
                // row is a category or a material.
                await Select<object>(panel, tab, grid, x => x.ToString() == "Novo " + Tag);

                answer = Answer("Editado " + Tag);
                Click(panel, edit);
                await answer;
                await Select<object>(panel, tab, grid, x => x.ToString() == "Editado " + Tag);

                answer = Answer();
                Click(panel, delete);
                // The delete confirmation names the edited entry.
                Assert.Contains("Editado " + Tag, await answer);
                var gridControl = Field<DevExpress.XtraGrid.GridControl>(panel, grid);
                await Until(() => Rows<object>(gridControl).All(x => x.ToString() != "Editado " + Tag));
            });
        }

        [Fact]
        public void ConfigsTabEditsAValue()
        {
            OnUi(async () =>
            {
                frmAdminPanel panel = await OpenPanel();
                // Selects the premium plan price setting so the edit button acts on it.
                await Select<PortalConfig>(panel, "tabConfigs", "gridControlConfigs", c => c.name == "valor_plano_premium");
                Task<string> answer = Answer("30,00");
                Click(panel, "buttonEditConfig");
                await answer;
                // Waits for the grid to show the value typed in the input box.
                await Select<PortalConfig>(panel, "tabConfigs", "gridControlConfigs", c => c.name == "valor_plano_premium" && c.value == "30,00");

                // A second edit to a different value shows the grid change again; the test ends
                // with the value at "20,00".
                answer = Answer("20,00");
                Click(panel, "buttonEditConfig");
                await answer;
                await Select<PortalConfig>(panel, "tabConfigs", "gridControlConfigs", c => c.value == "20,00");
            });
        }

        /// <summary>
        /// A refused save shows the portal's message and keeps the dialog open with nothing saved;
        /// an empty name in an input box ends in the portal's message too.
        /// </summary>
        [Fact]
        public void AnEmptyRequiredFieldEndsInThePortalsMessage()
        {
            OnUi(async () =>
            {
                frmAdminPanel panel = await OpenPanel();
                // The add dialog is opened here with the panel passed in, so a refused save can be
                // checked without going through the panel's button.
                var add = new frmAddUser(panel);
                add.Show();
                Field<DevExpress.XtraEditors.TextEdit>(add, "textEditEmail").Text = "sem.nome@example.com";
                Field<DevExpress.XtraEditors.TextEdit>(add, "textEditPassword").Text = "segredo1";
                Field<DevExpress.XtraEditors.TextEdit>(add, "textEditConfirmPassword").Text = "segredo1";
                Field<DevExpress.XtraEditors.ComboBoxEdit>(add, "comboBoxEditType").EditValue = "Cutter";
                Task<string> error = Answer();
                Click(add, "buttonSave");
                Assert.Equal("O nome é obrigatório", await error);
                // The dialog is still shown after the refusal.
                Assert.True(add.Visible);

                User designer = await Select<User>(panel, "tabUsers", "gridControlUsers", u => u.email == "designer@example.com");
                Click(panel, "buttonEditUser");
                var editUser = Opened<frmEditUser>();
                Field<DevExpress.XtraEditors.TextEdit>(editUser, "textEditName").Text = "";
                error = Answer();
                Click(editUser, "buttonSave");
                Assert.Equal("O nome é obrigatório", await error);
                Assert.True(editUser.Visible);
                // The selected user object still has its old name, so the refused save changed
                // nothing in the grid.
                Assert.Equal("Designer Exemplo", designer.name);

                Project project = (await PortalApi.GetAllProjects()).First();
                var editProject = new frmEditProject(project.id, panel);
                editProject.Show();
                var description = Field<DevExpress.XtraEditors.TextEdit>(editProject, "textEditShortDescription");
                // Waits until the project has loaded before the description is cleared.
                await Until(() => description.Text != "");
                description.Text = "";
                error = Answer();
                Click(editProject, "buttonSave");
                Assert.Equal("A descrição curta é obrigatória", await error);
                Assert.True(editProject.Visible);

                // Waits for the categories list, so the new button acts on that tab.
                await Select<ProjectCategory>(panel, "tabCategories", "gridControlCategories", c => true);
                // Answers the input box with empty text, then accepts the message box that follows
                // and returns that box's text.
                Func<Task<string>> emptyName = async () => { await Answer(""); return await Answer(); };
                error = emptyName();
                Click(panel, "buttonNewCategory");
                Assert.Equal("O nome é obrigatório", await error);
            });
        }
    }
}
