/*
 * Shows an admin window with five tabs (users, projects, categories, materials, configs), each
 * holding a grid whose DataSource is replaced by a fresh list from PortalApi. The users list loads
 * when the form opens, and every list loads when its tab is selected. Users and projects are
 * edited in separate forms that receive this panel, while categories, materials and configs are
 * created or changed through a single-field input box. Each create, update or delete awaits a
 * DefaultResponse, shows its error text if one is set and otherwise re-fetches only the affected
 * tab's list. No list is cached, so every tab switch costs one API call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using TeldeNia.Dtos;
using static TeldeNia.Dtos.Users;
using TeldeNia.Interfaces;
using TeldeNia.Services;

namespace TeldeNia {
    /// <summary>
    /// Implements IFrmAdminPanel and hands itself to frmAddUser, frmEditUser and frmEditProject.
    /// FetchUsersList and FetchProjectsList are public and the other three fetch methods are
    /// private.
    /// </summary>
    public class frmAdminPanel : XtraForm, IFrmAdminPanel {
        /// <summary>
        /// These indexes must match the order of pages in tabControl.TabPages (users,
        /// projects, categories, materials, configs). If the pages are reordered without updating
        /// these values, a tab will load another tab's list.
        /// </summary>
        readonly int TAB_USERS_INDEX = 0;
        readonly int TAB_PROJECTS_INDEX = 1;
        readonly int TAB_CATEGORIES_INDEX = 2;
        readonly int TAB_MATERIALS_INDEX = 3;
        readonly int TAB_CONFIGS_INDEX = 4;

        /// <summary>
        /// Checked by Dispose. InitializeComponent never assigns it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabPage tabCategories;
        private DevExpress.XtraTab.XtraTabPage tabProjects;
        private DevExpress.XtraGrid.GridControl gridControlProjects;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProjects;
        private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn situationColumn;
        /// <summary>
        /// Bound to the row's designerUser field under the caption Autor.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn authorColumn;
        /// <summary>
        /// Despite its name, this column is bound to the price field and captioned Preço.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn shortDescriptionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn createdAtColumn;
        private DevExpress.XtraTab.XtraTabPage tabUsers;
        private DevExpress.XtraEditors.SimpleButton buttonEditUser;
        private DevExpress.XtraEditors.SimpleButton buttonDeleteUser;
        private DevExpress.XtraEditors.SimpleButton buttonNewUser;
        private DevExpress.XtraGrid.GridControl gridControlUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUsers;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabMaterials;
        private DevExpress.XtraGrid.GridControl gridControlCategories;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCategories;
        private DevExpress.XtraGrid.Columns.GridColumn columnName;
        private DevExpress.XtraEditors.SimpleButton buttonEditCategory;
        private DevExpress.XtraEditors.SimpleButton buttonDeleteCategory;
        private DevExpress.XtraEditors.SimpleButton buttonNewCategory;
        private DevExpress.XtraEditors.SimpleButton buttonEditProject;
        private DevExpress.XtraEditors.SimpleButton buttonDeleteProject;
        private DevExpress.XtraEditors.SimpleButton buttonEditMaterial;
        private DevExpress.XtraEditors.SimpleButton buttonDeleteMaterial;
        private DevExpress.XtraEditors.SimpleButton buttonNewMaterial;
        private DevExpress.XtraGrid.GridControl gridControlMaterials;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMaterials;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraTab.XtraTabPage tabConfigs;
        private DevExpress.XtraGrid.GridControl gridControlConfigs;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewConfigs;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.SimpleButton buttonEditConfig;
        /// <summary>
        /// Shows the premium field through the read-only check editor repositoryItemCheckEdit3.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn premiumColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        /// <summary>
        /// Bound to designerPremium. It is added to the users view before gridColumn6, but its
        /// VisibleIndex of 6 displays it after the type column, which has VisibleIndex 5.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;

        /// <summary>
        /// The tab control starts on tabUsers, and its Selected handler is attached only after that
        /// assignment, so no Selected event loads the first tab; this call fills it instead. The
        /// fetch is not awaited, so the form can appear with an empty user grid until the response
        /// arrives.
        /// </summary>
        public frmAdminPanel() {
            InitializeComponent();
            this.FetchUsersList();
        }

        /// <summary>
        /// Reloads only the newly selected page's list by matching e.PageIndex against the TAB_*
        /// indexes. An index outside 0 to 4 matches none and loads nothing. Returning to a tab
        /// queries the API again, so changes made from other tabs or forms show up.
        /// </summary>
        private void tabControl_Selected(object sender, TabPageEventArgs e) {
            if (e.PageIndex == this.TAB_USERS_INDEX) {
                this.FetchUsersList();
            } else if (e.PageIndex == this.TAB_PROJECTS_INDEX) {
                this.FetchProjectsList();
            } else if (e.PageIndex == this.TAB_CATEGORIES_INDEX) {
                this.FetchCategories();
            } else if (e.PageIndex == this.TAB_MATERIALS_INDEX) {
                this.FetchMaterials();
            } else if (e.PageIndex == this.TAB_CONFIGS_INDEX) {
                this.FetchConfigs();
            }
        }

        /// <summary>
        /// The method is async void, so the caller gets control back at the first await and cannot
        /// wait for the result. The grid is rebound to the whole new list when it arrives,
        /// replacing the previous rows instead of merging them.
        /// </summary>
        public async void FetchUsersList() {
            List<User> users = await PortalApi.GetAllUsers();
            this.gridControlUsers.DataSource = users;
        }

        /// <summary>
        /// Follows the same pattern as FetchUsersList. It runs on tab selection and after each
        /// successful category create, rename or delete.
        /// </summary>
        private async void FetchCategories() {
            List<ProjectCategory> categories = await PortalApi.GetProjecCategories();
            this.gridControlCategories.DataSource = categories;
        }

        /// <summary>
        /// Public like FetchUsersList. Besides tab selection, buttonDeleteProject_Click calls it
        /// after a successful delete.
        /// </summary>
        public async void FetchProjectsList() {
            List<Project> projects = await PortalApi.GetAllProjects();
            this.gridControlProjects.DataSource = projects;
        }

        /// <summary>
        /// Reloads the materials grid on tab selection and after each successful material create,
        /// rename or delete.
        /// </summary>
        private async void FetchMaterials() {
            List<Material> materials = await PortalApi.GetMaterials();
            this.gridControlMaterials.DataSource = materials;
        }

        /// <summary>
        /// Reloads the configs grid on tab selection and after each successful config value change.
        /// </summary>
        private async void FetchConfigs() {
            List<PortalConfig> configs = await PortalApi.GetConfigs();
            this.gridControlConfigs.DataSource = configs;
        }

        /// <summary>
        /// Opens frmAddUser with Show, which is modeless, so this handler returns at once and the
        /// panel stays usable. The new form receives this panel, and this handler does not refresh
        /// the user grid itself.
        /// </summary>
        private void buttonNewUser_Click(object sender, EventArgs e) {
            frmAddUser frm = new frmAddUser(this);
            frm.Show();
        }

        private void gridViewUsers_DoubleClick(object sender, EventArgs e) {
            DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
            GridView view = sender as GridView;
            // The mouse position from the event args is hit-tested to find which part of the grid
            // the double-click landed on.
            GridHitInfo info = view.CalcHitInfo(ea.Location);
            // Only a data row hit opens the editor. Any other double-click does nothing; a group
            // row (grouped through the group panel) has a negative handle and no row object.
            if ((info.InRow || info.InRowCell) && info.RowHandle >= 0) {
                User user = (User)view.GetRow(info.RowHandle);
                frmEditUser frm = new frmEditUser(user, this);
                frm.Show();
            }
        }

        private void gridViewProjects_DoubleClick(object sender, EventArgs e) {
            DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
            GridView view = sender as GridView;
            GridHitInfo info = view.CalcHitInfo(ea.Location);
            // As for users, a group row has a negative handle and no row object.
            if ((info.InRow || info.InRowCell) && info.RowHandle >= 0) {
                Project chosenProject = (Project)view.GetRow(info.RowHandle);
                // Only the project id is passed here, whereas the user editor receives the whole
                // User object taken from the row.
                frmEditProject frm = new frmEditProject(chosenProject.id, this);
                frm.Show();
            }
        }

        private void buttonEditUser_Click(object sender, EventArgs e) {
            // GetSelectedRows returns row handles, and only the first one is used, so any other
            // selected rows are ignored. An empty array means no row is selected, for example in
            // an empty list, and shows a prompt instead.
            int[] selectedRows = this.gridViewUsers.GetSelectedRows();
            if (selectedRows.Length == 0) {
                XtraMessageBox.Show("Selecione um usuário na lista");
                return;
            }
            User user = (User)this.gridViewUsers.GetRow(selectedRows[0]);
            frmEditUser frm = new frmEditUser(user, this);
            frm.Show();
        }

        /// <summary>
        /// Deletion runs only after Yes in the confirmation box. Because the check is
        /// null-conditional, a null response skips the error branch and counts as success, so the
        /// list is re-fetched. A non-null error string is shown, and the grid is left unchanged.
        /// </summary>
        private async void buttonDeleteUser_Click(object sender, EventArgs e) {
            int[] selectedRows = this.gridViewUsers.GetSelectedRows();
            if (selectedRows.Length == 0) {
                XtraMessageBox.Show("Selecione um usuário na lista");
                return;
            }
            User user = (User)this.gridViewUsers.GetRow(selectedRows[0]);
            if (XtraMessageBox.Show("Deseja realmente excluir o usuário " + user.name + "?", "Confirme", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                DefaultResponse result = await PortalApi.DeleteUser(user.id);
                if (result?.error != null) {
                    XtraMessageBox.Show(result.error, "Erro");
                } else {
                    this.FetchUsersList();
                }
            }
        }

        /// <summary>
        /// XtraInputBox.Show returns null when the box is closed without accepting, so cancelling
        /// sends nothing. Any non-null text is sent as typed, with no trimming or emptiness check.
        /// </summary>
        private async void buttonNewCategory_Click(object sender, EventArgs e) {
            XtraInputBoxArgs args = new XtraInputBoxArgs {
                Caption = "Nova categoria",
                Prompt = "Insira o nome da nova categoria",
                DefaultButtonIndex = 0,
            };
            // Gives the input dialog this form's icon. The handler runs as the box is about to
            // appear.
            args.Showing += (sender1, e1) => {
                (e1.Form as XtraForm).Icon = Icon;
            };
            string value = XtraInputBox.Show(args)?.ToString();

            if (value != null) {
                // The new ProjectCategory carries only name, and its id is left at its default
                // value.
                DefaultResponse result = await PortalApi.CreateProjectCategory(new ProjectCategory { name = value });
                if (result?.error != null) {
                    XtraMessageBox.Show(result.error, "Erro");
                } else {
                    this.FetchCategories();
                }
            }
        }

        /// <summary>
        /// Shows the same input box used for creation, prefilled with the current name through
        /// DefaultResponse. DefaultButtonIndex 0 makes the first button the default one.
        /// </summary>
        private async void buttonEditCategory_Click(object sender, EventArgs e) {
            int[] selectedRows = this.gridViewCategories.GetSelectedRows();
            if (selectedRows.Length == 0) {
                XtraMessageBox.Show("Selecione uma categoria na lista");
                return;
            }
            ProjectCategory category = (ProjectCategory)this.gridViewCategories.GetRow(selectedRows[0]);
            XtraInputBoxArgs args = new XtraInputBoxArgs {
                Caption = "Editar categoria",
                Prompt = "Insira o novo nome para a categoria",
                DefaultButtonIndex = 0,
                DefaultResponse = category.name,
            };
            args.Showing += (sender1, e1) => {
                (e1.Form as XtraForm).Icon = Icon;
            };
            string value = XtraInputBox.Show(args)?.ToString();

            if (value != null) {
                // Sends a new object holding only the selected row's id and the typed name, so no
                // other field of the row is carried over.
                DefaultResponse result = await PortalApi.UpdateProjectCategory(new ProjectCategory {
                    id = category.id,
                    name = value,
                });
                if (result?.error != null) {
                    XtraMessageBox.Show(result.error, "Erro");
                } else {
                    this.FetchCategories();
                }
            }
        }

        /// <summary>
        /// Performs the same rename as buttonEditCategory_Click, but takes the row from the
        /// hit-tested handle instead of the selection. It acts only when the double-click lands on
        /// a row or a cell.
        /// </summary>
        private async void gridViewCategories_DoubleClick(object sender, EventArgs e) {
            DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
            GridView view = sender as GridView;
            GridHitInfo info = view.CalcHitInfo(ea.Location);
            if (info.InRow || info.InRowCell) {
                ProjectCategory category = (ProjectCategory)view.GetRow(info.RowHandle);
                XtraInputBoxArgs args = new XtraInputBoxArgs {
                    Caption = "Editar categoria",
                    Prompt = "Insira o novo nome para a categoria",
                    DefaultButtonIndex = 0,
                    DefaultResponse = category.name,
                };
                args.Showing += (sender1, e1) => {
                    (e1.Form as XtraForm).Icon = Icon;
                };
                string value = XtraInputBox.Show(args)?.ToString();
                if (value != null) {
                    DefaultResponse result = await PortalApi.UpdateProjectCategory(new ProjectCategory {
                        id = category.id,
                        name = value,
                    });
                    if (result?.error != null) {
                        XtraMessageBox.Show(result.error, "Erro");
                    } else {
                        this.FetchCategories();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same select, confirm, delete and reload sequence as buttonDeleteUser_Click,
        /// using the category id.
        /// </summary>
        private async void buttonDeleteCategory_Click(object sender, EventArgs e) {
            int[] selectedRows = this.gridViewCategories.GetSelectedRows();
            if (selectedRows.Length == 0) {
                XtraMessageBox.Show("Selecione uma categoria na lista");
                return;
            }
            ProjectCategory category = (ProjectCategory)this.gridViewCategories.GetRow(selectedRows[0]);
            if (XtraMessageBox.Show("Deseja realmente excluir a categoria \"" + category.name + "\"?", "Confirme", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                DefaultResponse result = await PortalApi.DeleteProjectCategory(category.id);
                if (result?.error != null) {
                    XtraMessageBox.Show(result.error, "Erro");
                } else {
                    this.FetchCategories();
                }
            }
        }

        /// <summary>
        /// Mirrors buttonNewCategory_Click for materials: cancel sends nothing, and an accepted
        /// text becomes the name of a new Material with a default id.
        /// </summary>
        private async void buttonNewMaterial_Click(object sender, EventArgs e) {
            XtraInputBoxArgs args = new XtraInputBoxArgs {
                Caption = "Novo material",
                Prompt = "Insira o nome do novo material",
                DefaultButtonIndex = 0,
            };
            args.Showing += (sender1, e1) => {
                (e1.Form as XtraForm).Icon = Icon;
            };
            string value = XtraInputBox.Show(args)?.ToString();

            if (value != null) {
                DefaultResponse result = await PortalApi.CreateMaterial(new Material { name = value });
                if (result?.error != null) {
                    XtraMessageBox.Show(result.error, "Erro");
                } else {
                    this.FetchMaterials();
                }
            }
        }

        /// <summary>
        /// Follows the same select, confirm, delete and reload sequence as the other delete
        /// buttons, using the material id.
        /// </summary>
        private async void buttonDeleteMaterial_Click(object sender, EventArgs e) {
            int[] selectedRows = this.gridViewMaterials.GetSelectedRows();
            if (selectedRows.Length == 0) {
                XtraMessageBox.Show("Selecione um material na lista");
                return;
            }
            Material material = (Material)this.gridViewMaterials.GetRow(selectedRows[0]);
            if (XtraMessageBox.Show("Deseja realmente excluir o material \"" + material.name + "\"?", "Confirme", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                DefaultResponse result = await PortalApi.DeleteMaterial(material.id);
                if (result?.error != null) {
                    XtraMessageBox.Show(result.error, "Erro");
                } else {
                    this.FetchMaterials();
                }
            }
        }

        /// <summary>
        /// Renames the hit-tested material through a prefilled input box, the same way
        /// buttonEditMaterial_Click renames the selected one.
        /// </summary>
        private async void gridViewMaterials_DoubleClick(object sender, EventArgs e) {
            DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
            GridView view = sender as GridView;
            GridHitInfo info = view.CalcHitInfo(ea.Location);
            if (info.InRow || info.InRowCell) {
                Material material = (Material)view.GetRow(info.RowHandle);
                XtraInputBoxArgs args = new XtraInputBoxArgs {
                    Caption = "Editar material",
                    Prompt = "Insira o novo nome para o material",
                    DefaultButtonIndex = 0,
                    DefaultResponse = material.name,
                };
                args.Showing += (sender1, e1) => {
                    (e1.Form as XtraForm).Icon = Icon;
                };
                string value = XtraInputBox.Show(args)?.ToString();
                if (value != null) {
                    DefaultResponse result = await PortalApi.UpdateMaterial(new Material {
                        id = material.id,
                        name = value,
                    });
                    if (result?.error != null) {
                        XtraMessageBox.Show(result.error, "Erro");
                    } else {
                        this.FetchMaterials();
                    }
                }
            }
        }

        /// <summary>
        /// Renames the first selected material. Only id and the typed name are sent to
        /// UpdateMaterial.
        /// </summary>
        private async void buttonEditMaterial_Click(object sender, EventArgs e) {
            int[] selectedRows = this.gridViewMaterials.GetSelectedRows();
            if (selectedRows.Length == 0) {
                XtraMessageBox.Show("Selecione um material na lista");
                return;
            }
            Material material = (Material)this.gridViewMaterials.GetRow(selectedRows[0]);
            XtraInputBoxArgs args = new XtraInputBoxArgs {
                Caption = "Editar material",
                Prompt = "Insira o novo nome para o material",
                DefaultButtonIndex = 0,
                DefaultResponse = material.name,
            };
            args.Showing += (sender1, e1) => {
                (e1.Form as XtraForm).Icon = Icon;
            };
            string value = XtraInputBox.Show(args)?.ToString();
            if (value != null) {
                DefaultResponse result = await PortalApi.UpdateMaterial(new Material {
                    id = material.id,
                    name = value,
                });
                if (result?.error != null) {
                    XtraMessageBox.Show(result.error, "Erro");
                } else {
                    this.FetchMaterials();
                }
            }
        }

        /// <summary>
        /// Opens frmEditProject for the first selected row. Unlike the delete handler, it does not
        /// refresh the project list itself.
        /// </summary>
        private void buttonEditProject_Click(object sender, EventArgs e) {
            int[] selectedRows = this.gridViewProjects.GetSelectedRows();
            if (selectedRows.Length == 0) {
                XtraMessageBox.Show("Selecione um projeto na lista");
                return;
            }
            Project project = (Project)this.gridViewProjects.GetRow(selectedRows[0]);
            frmEditProject frm = new frmEditProject(project.id, this);
            frm.Show();
        }

        /// <summary>
        /// Calls AdminDeleteProject after confirmation. On success only the projects list is
        /// reloaded, and a null response is also treated as success.
        /// </summary>
        private async void buttonDeleteProject_Click(object sender, EventArgs e) {
            int[] selectedRows = this.gridViewProjects.GetSelectedRows();
            if (selectedRows.Length == 0) {
                XtraMessageBox.Show("Selecione um projeto na lista");
                return;
            }
            Project project = (Project)this.gridViewProjects.GetRow(selectedRows[0]);
            if (XtraMessageBox.Show("Deseja realmente excluir o projeto " + project.name + "?", "Confirme", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                DefaultResponse result = await PortalApi.AdminDeleteProject(project.id);
                if (result?.error != null) {
                    XtraMessageBox.Show(result.error, "Erro");
                } else {
                    this.FetchProjectsList();
                }
            }
        }

        /// <summary>
        /// Changes only the value of the first selected config. The sent PortalConfig holds id and
        /// the typed value, so name is not part of the update.
        /// </summary>
        private async void buttonEditConfig_Click(object sender, EventArgs e) {
            int[] selectedRows = this.gridViewConfigs.GetSelectedRows();
            if (selectedRows.Length == 0) {
                XtraMessageBox.Show("Selecione uma configuração na lista");
                return;
            }
            PortalConfig config = (PortalConfig)this.gridViewConfigs.GetRow(selectedRows[0]);
            XtraInputBoxArgs args = new XtraInputBoxArgs {
                Caption = "Editar configuração",
                Prompt = "Insira o novo valor para a configuração",
                DefaultButtonIndex = 0,
                DefaultResponse = config.value,
            };
            args.Showing += (sender1, e1) => {
                (e1.Form as XtraForm).Icon = Icon;
            };
            string value = XtraInputBox.Show(args)?.ToString();
            if (value != null) {
                DefaultResponse result = await PortalApi.UpdateConfig(new PortalConfig {
                    id = config.id,
                    value = value,
                });
                if (result?.error != null) {
                    XtraMessageBox.Show(result.error, "Erro");
                } else {
                    this.FetchConfigs();
                }
            }
        }

        /// <summary>
        /// Reads the row through the gridViewConfigs field instead of the sender. Both refer to the
        /// same view, because this handler is wired only to gridViewConfigs.DoubleClick.
        /// </summary>
        private async void gridViewConfigs_DoubleClick(object sender, EventArgs e) {
            DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
            GridView view = sender as GridView;
            GridHitInfo info = view.CalcHitInfo(ea.Location);
            if (info.InRow || info.InRowCell) {
                PortalConfig config = (PortalConfig)this.gridViewConfigs.GetRow(info.RowHandle);
                XtraInputBoxArgs args = new XtraInputBoxArgs {
                    Caption = "Editar configuração",
                    Prompt = "Insira o novo valor para a configuração",
                    DefaultButtonIndex = 0,
                    DefaultResponse = config.value,
                };
                args.Showing += (sender1, e1) => {
                    (e1.Form as XtraForm).Icon = Icon;
                };
                string value = XtraInputBox.Show(args)?.ToString();
                if (value != null) {
                    DefaultResponse result = await PortalApi.UpdateConfig(new PortalConfig {
                        id = config.id,
                        value = value,
                    });
                    if (result?.error != null) {
                        XtraMessageBox.Show(result.error, "Erro");
                    } else {
                        this.FetchConfigs();
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the pages to tabControl in the order users, projects, categories, materials,
        /// configs, which is the order the TAB_* indexes depend on. Each grid is docked to the top
        /// and is 550 pixels tall on a 587-pixel page, leaving a strip where 23-pixel buttons sit
        /// at y 556, anchored bottom-left. The users and projects views are non-editable and show a
        /// group panel, while the other three views hide the group panel and lock their name column
        /// against editing.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdminPanel));
            this.tabCategories = new DevExpress.XtraTab.XtraTabPage();
            this.buttonEditCategory = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDeleteCategory = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNewCategory = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlCategories = new DevExpress.XtraGrid.GridControl();
            this.gridViewCategories = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.columnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabProjects = new DevExpress.XtraTab.XtraTabPage();
            this.buttonEditProject = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDeleteProject = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlProjects = new DevExpress.XtraGrid.GridControl();
            this.gridViewProjects = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.situationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.authorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.shortDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.createdAtColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.premiumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tabUsers = new DevExpress.XtraTab.XtraTabPage();
            this.buttonEditUser = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDeleteUser = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNewUser = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlUsers = new DevExpress.XtraGrid.GridControl();
            this.gridViewUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabMaterials = new DevExpress.XtraTab.XtraTabPage();
            this.buttonEditMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDeleteMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNewMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlMaterials = new DevExpress.XtraGrid.GridControl();
            this.gridViewMaterials = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabConfigs = new DevExpress.XtraTab.XtraTabPage();
            this.buttonEditConfig = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlConfigs = new DevExpress.XtraGrid.GridControl();
            this.gridViewConfigs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCategories)).BeginInit();
            this.tabProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            this.tabUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabMaterials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMaterials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMaterials)).BeginInit();
            this.tabConfigs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlConfigs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConfigs)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCategories
            // 
            this.tabCategories.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabCategories.Appearance.PageClient.Options.UseBackColor = true;
            this.tabCategories.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabCategories.Controls.Add(this.buttonEditCategory);
            this.tabCategories.Controls.Add(this.buttonDeleteCategory);
            this.tabCategories.Controls.Add(this.buttonNewCategory);
            this.tabCategories.Controls.Add(this.gridControlCategories);
            this.tabCategories.Name = "tabCategories";
            this.tabCategories.Size = new System.Drawing.Size(972, 587);
            this.tabCategories.Text = "Categorias";
            // 
            // buttonEditCategory
            // 
            this.buttonEditCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEditCategory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonEditCategory.ImageOptions.SvgImage")));
            this.buttonEditCategory.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonEditCategory.Location = new System.Drawing.Point(92, 556);
            this.buttonEditCategory.Name = "buttonEditCategory";
            this.buttonEditCategory.Size = new System.Drawing.Size(75, 23);
            this.buttonEditCategory.TabIndex = 9;
            this.buttonEditCategory.Text = "Editar";
            this.buttonEditCategory.Click += new System.EventHandler(this.buttonEditCategory_Click);
            // 
            // buttonDeleteCategory
            // 
            this.buttonDeleteCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDeleteCategory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonDeleteCategory.ImageOptions.SvgImage")));
            this.buttonDeleteCategory.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonDeleteCategory.Location = new System.Drawing.Point(173, 556);
            this.buttonDeleteCategory.Name = "buttonDeleteCategory";
            this.buttonDeleteCategory.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteCategory.TabIndex = 8;
            this.buttonDeleteCategory.Text = "Excluir";
            this.buttonDeleteCategory.Click += new System.EventHandler(this.buttonDeleteCategory_Click);
            // 
            // buttonNewCategory
            // 
            this.buttonNewCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNewCategory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonNewCategory.ImageOptions.SvgImage")));
            this.buttonNewCategory.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonNewCategory.Location = new System.Drawing.Point(11, 556);
            this.buttonNewCategory.Name = "buttonNewCategory";
            this.buttonNewCategory.Size = new System.Drawing.Size(75, 23);
            this.buttonNewCategory.TabIndex = 7;
            this.buttonNewCategory.Text = "Novo";
            this.buttonNewCategory.Click += new System.EventHandler(this.buttonNewCategory_Click);
            // 
            // gridControlCategories
            // 
            this.gridControlCategories.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlCategories.Location = new System.Drawing.Point(0, 0);
            this.gridControlCategories.MainView = this.gridViewCategories;
            this.gridControlCategories.Name = "gridControlCategories";
            this.gridControlCategories.Size = new System.Drawing.Size(972, 550);
            this.gridControlCategories.TabIndex = 1;
            this.gridControlCategories.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCategories});
            // 
            // gridViewCategories
            // 
            this.gridViewCategories.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewCategories.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnName});
            this.gridViewCategories.GridControl = this.gridControlCategories;
            this.gridViewCategories.Name = "gridViewCategories";
            this.gridViewCategories.OptionsView.ShowGroupPanel = false;
            this.gridViewCategories.DoubleClick += new System.EventHandler(this.gridViewCategories_DoubleClick);
            // 
            // columnName
            // 
            this.columnName.Caption = "Categoria";
            this.columnName.FieldName = "name";
            this.columnName.Name = "columnName";
            this.columnName.OptionsColumn.AllowEdit = false;
            this.columnName.OptionsColumn.ReadOnly = true;
            this.columnName.Visible = true;
            this.columnName.VisibleIndex = 0;
            // 
            // tabProjects
            // 
            this.tabProjects.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabProjects.Appearance.PageClient.Options.UseBackColor = true;
            this.tabProjects.Controls.Add(this.buttonEditProject);
            this.tabProjects.Controls.Add(this.buttonDeleteProject);
            this.tabProjects.Controls.Add(this.gridControlProjects);
            this.tabProjects.Name = "tabProjects";
            this.tabProjects.Size = new System.Drawing.Size(972, 587);
            this.tabProjects.Text = "Projetos";
            // 
            // buttonEditProject
            // 
            this.buttonEditProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEditProject.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonEditProject.ImageOptions.SvgImage")));
            this.buttonEditProject.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonEditProject.Location = new System.Drawing.Point(11, 556);
            this.buttonEditProject.Name = "buttonEditProject";
            this.buttonEditProject.Size = new System.Drawing.Size(75, 23);
            this.buttonEditProject.TabIndex = 8;
            this.buttonEditProject.Text = "Editar";
            this.buttonEditProject.Click += new System.EventHandler(this.buttonEditProject_Click);
            // 
            // buttonDeleteProject
            // 
            this.buttonDeleteProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDeleteProject.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonDeleteProject.ImageOptions.SvgImage")));
            this.buttonDeleteProject.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonDeleteProject.Location = new System.Drawing.Point(92, 556);
            this.buttonDeleteProject.Name = "buttonDeleteProject";
            this.buttonDeleteProject.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteProject.TabIndex = 7;
            this.buttonDeleteProject.Text = "Excluir";
            this.buttonDeleteProject.Click += new System.EventHandler(this.buttonDeleteProject_Click);
            // 
            // gridControlProjects
            // 
            this.gridControlProjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlProjects.Location = new System.Drawing.Point(0, 0);
            this.gridControlProjects.MainView = this.gridViewProjects;
            this.gridControlProjects.Name = "gridControlProjects";
            this.gridControlProjects.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit3});
            this.gridControlProjects.Size = new System.Drawing.Size(972, 550);
            this.gridControlProjects.TabIndex = 3;
            this.gridControlProjects.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProjects});
            // 
            // gridViewProjects
            // 
            this.gridViewProjects.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewProjects.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameColumn,
            this.situationColumn,
            this.authorColumn,
            this.shortDescriptionColumn,
            this.createdAtColumn,
            this.premiumColumn});
            this.gridViewProjects.GridControl = this.gridControlProjects;
            this.gridViewProjects.GroupPanelText = "Arraste um cabeçalho de coluna aqui para agrupar por essa coluna";
            this.gridViewProjects.Name = "gridViewProjects";
            this.gridViewProjects.OptionsBehavior.Editable = false;
            this.gridViewProjects.OptionsBehavior.ReadOnly = true;
            this.gridViewProjects.DoubleClick += new System.EventHandler(this.gridViewProjects_DoubleClick);
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "Nome do projeto";
            this.nameColumn.FieldName = "name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 0;
            this.nameColumn.Width = 291;
            // 
            // situationColumn
            // 
            this.situationColumn.Caption = "Situação";
            this.situationColumn.FieldName = "situation";
            this.situationColumn.Name = "situationColumn";
            this.situationColumn.Visible = true;
            this.situationColumn.VisibleIndex = 1;
            this.situationColumn.Width = 95;
            // 
            // authorColumn
            // 
            this.authorColumn.Caption = "Autor";
            this.authorColumn.FieldName = "designerUser";
            this.authorColumn.Name = "authorColumn";
            this.authorColumn.Visible = true;
            this.authorColumn.VisibleIndex = 2;
            this.authorColumn.Width = 279;
            // 
            // shortDescriptionColumn
            // 
            this.shortDescriptionColumn.Caption = "Preço";
            this.shortDescriptionColumn.FieldName = "price";
            this.shortDescriptionColumn.Name = "shortDescriptionColumn";
            this.shortDescriptionColumn.OptionsColumn.ReadOnly = true;
            this.shortDescriptionColumn.Visible = true;
            this.shortDescriptionColumn.VisibleIndex = 3;
            this.shortDescriptionColumn.Width = 137;
            // 
            // createdAtColumn
            // 
            this.createdAtColumn.Caption = "Criado em";
            this.createdAtColumn.FieldName = "createdAt";
            this.createdAtColumn.Name = "createdAtColumn";
            this.createdAtColumn.Visible = true;
            this.createdAtColumn.VisibleIndex = 4;
            this.createdAtColumn.Width = 79;
            // 
            // premiumColumn
            // 
            this.premiumColumn.Caption = "Premium";
            this.premiumColumn.ColumnEdit = this.repositoryItemCheckEdit3;
            this.premiumColumn.FieldName = "premium";
            this.premiumColumn.Name = "premiumColumn";
            this.premiumColumn.OptionsColumn.ReadOnly = true;
            this.premiumColumn.Visible = true;
            this.premiumColumn.VisibleIndex = 5;
            this.premiumColumn.Width = 68;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.ReadOnly = true;
            // 
            // tabUsers
            // 
            this.tabUsers.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabUsers.Appearance.PageClient.Options.UseBackColor = true;
            this.tabUsers.Controls.Add(this.buttonEditUser);
            this.tabUsers.Controls.Add(this.buttonDeleteUser);
            this.tabUsers.Controls.Add(this.buttonNewUser);
            this.tabUsers.Controls.Add(this.gridControlUsers);
            this.tabUsers.Name = "tabUsers";
            this.tabUsers.Size = new System.Drawing.Size(972, 587);
            this.tabUsers.Text = "Usuários";
            // 
            // buttonEditUser
            // 
            this.buttonEditUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEditUser.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonEditUser.ImageOptions.SvgImage")));
            this.buttonEditUser.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonEditUser.Location = new System.Drawing.Point(92, 556);
            this.buttonEditUser.Name = "buttonEditUser";
            this.buttonEditUser.Size = new System.Drawing.Size(75, 23);
            this.buttonEditUser.TabIndex = 6;
            this.buttonEditUser.Text = "Editar";
            this.buttonEditUser.Click += new System.EventHandler(this.buttonEditUser_Click);
            // 
            // buttonDeleteUser
            // 
            this.buttonDeleteUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDeleteUser.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonDeleteUser.ImageOptions.SvgImage")));
            this.buttonDeleteUser.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonDeleteUser.Location = new System.Drawing.Point(173, 556);
            this.buttonDeleteUser.Name = "buttonDeleteUser";
            this.buttonDeleteUser.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteUser.TabIndex = 5;
            this.buttonDeleteUser.Text = "Excluir";
            this.buttonDeleteUser.Click += new System.EventHandler(this.buttonDeleteUser_Click);
            // 
            // buttonNewUser
            // 
            this.buttonNewUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNewUser.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonNewUser.ImageOptions.SvgImage")));
            this.buttonNewUser.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonNewUser.Location = new System.Drawing.Point(11, 556);
            this.buttonNewUser.Name = "buttonNewUser";
            this.buttonNewUser.Size = new System.Drawing.Size(75, 23);
            this.buttonNewUser.TabIndex = 4;
            this.buttonNewUser.Text = "Novo";
            this.buttonNewUser.Click += new System.EventHandler(this.buttonNewUser_Click);
            // 
            // gridControlUsers
            // 
            this.gridControlUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlUsers.Location = new System.Drawing.Point(0, 0);
            this.gridControlUsers.MainView = this.gridViewUsers;
            this.gridControlUsers.Name = "gridControlUsers";
            this.gridControlUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit4});
            this.gridControlUsers.Size = new System.Drawing.Size(972, 550);
            this.gridControlUsers.TabIndex = 3;
            this.gridControlUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewUsers});
            // 
            // gridViewUsers
            // 
            this.gridViewUsers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn10,
            this.gridColumn6});
            this.gridViewUsers.GridControl = this.gridControlUsers;
            this.gridViewUsers.GroupPanelText = "Arraste um cabeçalho de coluna aqui para agrupar por essa coluna";
            this.gridViewUsers.Name = "gridViewUsers";
            this.gridViewUsers.OptionsBehavior.Editable = false;
            this.gridViewUsers.OptionsBehavior.ReadOnly = true;
            this.gridViewUsers.DoubleClick += new System.EventHandler(this.gridViewUsers_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 30;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 229;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "E-mail";
            this.gridColumn3.FieldName = "email";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 266;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "CPF";
            this.gridColumn4.FieldName = "cpf";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 171;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Verificado";
            this.gridColumn5.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn5.FieldName = "verified";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 65;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Designer Premium";
            this.gridColumn10.ColumnEdit = this.repositoryItemCheckEdit4;
            this.gridColumn10.FieldName = "designerPremium";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 6;
            this.gridColumn10.Width = 105;
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Tipo de usuário";
            this.gridColumn6.FieldName = "type";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 83;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // tabControl
            // 
            this.tabControl.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabControl.Appearance.Options.UseBackColor = true;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(12, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(50, 0, 50, 50);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabUsers;
            this.tabControl.Size = new System.Drawing.Size(974, 612);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabUsers,
            this.tabProjects,
            this.tabCategories,
            this.tabMaterials,
            this.tabConfigs});
            this.tabControl.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.tabControl_Selected);
            // 
            // tabMaterials
            // 
            this.tabMaterials.Controls.Add(this.buttonEditMaterial);
            this.tabMaterials.Controls.Add(this.buttonDeleteMaterial);
            this.tabMaterials.Controls.Add(this.buttonNewMaterial);
            this.tabMaterials.Controls.Add(this.gridControlMaterials);
            this.tabMaterials.Name = "tabMaterials";
            this.tabMaterials.Size = new System.Drawing.Size(972, 587);
            this.tabMaterials.Text = "Materiais";
            // 
            // buttonEditMaterial
            // 
            this.buttonEditMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEditMaterial.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonEditMaterial.ImageOptions.SvgImage")));
            this.buttonEditMaterial.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonEditMaterial.Location = new System.Drawing.Point(92, 556);
            this.buttonEditMaterial.Name = "buttonEditMaterial";
            this.buttonEditMaterial.Size = new System.Drawing.Size(75, 23);
            this.buttonEditMaterial.TabIndex = 12;
            this.buttonEditMaterial.Text = "Editar";
            this.buttonEditMaterial.Click += new System.EventHandler(this.buttonEditMaterial_Click);
            // 
            // buttonDeleteMaterial
            // 
            this.buttonDeleteMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDeleteMaterial.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonDeleteMaterial.ImageOptions.SvgImage")));
            this.buttonDeleteMaterial.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonDeleteMaterial.Location = new System.Drawing.Point(173, 556);
            this.buttonDeleteMaterial.Name = "buttonDeleteMaterial";
            this.buttonDeleteMaterial.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteMaterial.TabIndex = 11;
            this.buttonDeleteMaterial.Text = "Excluir";
            this.buttonDeleteMaterial.Click += new System.EventHandler(this.buttonDeleteMaterial_Click);
            // 
            // buttonNewMaterial
            // 
            this.buttonNewMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNewMaterial.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonNewMaterial.ImageOptions.SvgImage")));
            this.buttonNewMaterial.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonNewMaterial.Location = new System.Drawing.Point(11, 556);
            this.buttonNewMaterial.Name = "buttonNewMaterial";
            this.buttonNewMaterial.Size = new System.Drawing.Size(75, 23);
            this.buttonNewMaterial.TabIndex = 10;
            this.buttonNewMaterial.Text = "Novo";
            this.buttonNewMaterial.Click += new System.EventHandler(this.buttonNewMaterial_Click);
            // 
            // gridControlMaterials
            // 
            this.gridControlMaterials.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlMaterials.Location = new System.Drawing.Point(0, 0);
            this.gridControlMaterials.MainView = this.gridViewMaterials;
            this.gridControlMaterials.Name = "gridControlMaterials";
            this.gridControlMaterials.Size = new System.Drawing.Size(972, 550);
            this.gridControlMaterials.TabIndex = 1;
            this.gridControlMaterials.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMaterials});
            // 
            // gridViewMaterials
            // 
            this.gridViewMaterials.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewMaterials.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7});
            this.gridViewMaterials.GridControl = this.gridControlMaterials;
            this.gridViewMaterials.Name = "gridViewMaterials";
            this.gridViewMaterials.OptionsView.ShowGroupPanel = false;
            this.gridViewMaterials.DoubleClick += new System.EventHandler(this.gridViewMaterials_DoubleClick);
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Material";
            this.gridColumn7.FieldName = "name";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // tabConfigs
            // 
            this.tabConfigs.Controls.Add(this.buttonEditConfig);
            this.tabConfigs.Controls.Add(this.gridControlConfigs);
            this.tabConfigs.Name = "tabConfigs";
            this.tabConfigs.Size = new System.Drawing.Size(972, 587);
            this.tabConfigs.Text = "Configurações";
            // 
            // buttonEditConfig
            // 
            this.buttonEditConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEditConfig.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonEditConfig.ImageOptions.SvgImage")));
            this.buttonEditConfig.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.buttonEditConfig.Location = new System.Drawing.Point(11, 556);
            this.buttonEditConfig.Name = "buttonEditConfig";
            this.buttonEditConfig.Size = new System.Drawing.Size(75, 23);
            this.buttonEditConfig.TabIndex = 7;
            this.buttonEditConfig.Text = "Editar";
            this.buttonEditConfig.Click += new System.EventHandler(this.buttonEditConfig_Click);
            // 
            // gridControlConfigs
            // 
            this.gridControlConfigs.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlConfigs.Location = new System.Drawing.Point(0, 0);
            this.gridControlConfigs.MainView = this.gridViewConfigs;
            this.gridControlConfigs.Name = "gridControlConfigs";
            this.gridControlConfigs.Size = new System.Drawing.Size(972, 550);
            this.gridControlConfigs.TabIndex = 2;
            this.gridControlConfigs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewConfigs});
            // 
            // gridViewConfigs
            // 
            this.gridViewConfigs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewConfigs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn9});
            this.gridViewConfigs.GridControl = this.gridControlConfigs;
            this.gridViewConfigs.Name = "gridViewConfigs";
            this.gridViewConfigs.OptionsView.ShowGroupPanel = false;
            this.gridViewConfigs.DoubleClick += new System.EventHandler(this.gridViewConfigs_DoubleClick);
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Configuração";
            this.gridColumn8.FieldName = "name";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.ReadOnly = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 708;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Valor";
            this.gridColumn9.FieldName = "value";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            this.gridColumn9.Width = 241;
            // 
            // frmAdminPanel
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(998, 624);
            this.Controls.Add(this.tabControl);
            this.IconOptions.Image = global::TeldeNia.Properties.Resources.zalrirel_icon_small;
            this.Name = "frmAdminPanel";
            this.Padding = new System.Windows.Forms.Padding(12, 0, 12, 12);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Painel administrativo";
            this.tabCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCategories)).EndInit();
            this.tabProjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            this.tabUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabMaterials.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMaterials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMaterials)).EndInit();
            this.tabConfigs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlConfigs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConfigs)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
