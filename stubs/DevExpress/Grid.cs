// Stand-in for DevExpress (DevExpress.XtraGrid, DevExpress.Data): the grid is a DataGridView showing its view's visible columns.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Data
{
    public class RowDeletingEventArgs : CancelEventArgs
    {
        public RowDeletingEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void RowDeletingEventHandler(object sender, RowDeletingEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : List<BaseView> { }

    public class GridControl : DataGridView
    {
        BaseView mainView;
        bool useEmbeddedNavigator, relaying;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                BuildColumns();
            }
        }

        // The navigator's delete button is the Delete key here.
        public bool UseEmbeddedNavigator
        {
            get { return useEmbeddedNavigator; }
            set { useEmbeddedNavigator = value; BuildColumns(); }
        }

        // Shows the view's visible columns in VisibleIndex order; a view without columns shows every field.
        internal void BuildColumns()
        {
            var view = mainView as GridView;
            if (view == null) return;
            ReadOnly = !view.OptionsBehavior.Editable || view.OptionsBehavior.ReadOnly;
            AllowUserToDeleteRows = useEmbeddedNavigator && !ReadOnly;
            AutoGenerateColumns = view.Columns.Count == 0;
            if (AutoGenerateColumns) return;
            Columns.Clear();
            foreach (var column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn shown = column.ColumnEdit is RepositoryItemCheckEdit
                    ? new DataGridViewCheckBoxColumn()
                    : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                shown.Name = column.Name;
                shown.DataPropertyName = column.FieldName;
                shown.HeaderText = column.Caption ?? column.FieldName;
                if (column.Width > 0) shown.FillWeight = column.Width;
                if (column.MinWidth > 2) shown.MinimumWidth = column.MinWidth;
                shown.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || (column.ColumnEdit != null && column.ColumnEdit.ReadOnly);
                Columns.Add(shown);
            }
        }

        // Under Xvfb a click does not always give the grid the keyboard (Delete, Insert).
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        // The navigator's append button is the Insert key here: a new row in the bound table.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Mono's Delete key removes the selected rows without UserDeletingRow, so the view's RowDeleting is raised here.
            if (keyData == Keys.Delete && AllowUserToDeleteRows && !IsCurrentCellInEditMode && CurrentRow != null && !CurrentRow.IsNewRow)
            {
                var args = new RowDeletingEventArgs(CurrentRow.Index);
                (mainView as GridView)?.OnRowDeleting(args);
                if (args.Cancel) return true;
            }
            var view = (DataSource as BindingSource)?.List as DataView ?? (DataSource as DataTable)?.DefaultView ?? DataSource as DataView;
            if (keyData != Keys.Insert || !AllowUserToDeleteRows || view == null)
                return base.ProcessCmdKey(ref msg, keyData);
            // A pending new row, as the navigator's: the table takes it (and checks it) when it is left.
            if (Commit())
            {
                Manager.AddNew();
                CurrentCell = Rows[RowCount - 1].Cells[0];
            }
            return true;
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (CurrentCell != null && rowIndex != CurrentCell.RowIndex && Manager?.Position == CurrentCell.RowIndex && !Commit())
                return false;
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!Commit())
                e.Cancel = true;
        }

        CurrencyManager Manager
        {
            get { return DataSource == null || BindingContext == null ? null : (CurrencyManager)BindingContext[DataSource, DataMember]; }
        }

        // As in DevExpress, a row goes to the table when it is left (for another row or another control), and
        // one the table refuses shows the table's message and stays for correcting.
        bool Commit()
        {
            var manager = Manager;
            if (manager == null || relaying) return true;
            try
            {
                EndEdit();
                manager.EndCurrentEdit();
            }
            catch (DataException ex)
            {
                XtraMessageBox.Show(ex.Message);
                return false;
            }
            // Mono's grid shows a committed new row twice (the list announces it once more): it is laid out anew.
            if (RowCount > manager.Count)
            {
                relaying = true;
                try { manager.Refresh(); }
                finally { relaying = false; }
            }
            return true;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            (mainView as GridView)?.OnDoubleClick(new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnEditForm
    {
        public DefaultBoolean Visible { get; set; }
    }

    public class GridColumn
    {
        string caption, fieldName;
        bool visible;
        int visibleIndex = -1, width, minWidth;
        RepositoryItem columnEdit;

        internal GridView View { get; set; }

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value; Changed(); } }
        /// <summary>
        /// Visible and VisibleIndex are independent fields in this stub, and BuildColumns filters
        /// on Visible alone and sorts by VisibleIndex, so a visible column left at -1 comes first;
        /// in DevExpress the two are tied, so setting VisibleIndex to -1 hides a column and showing
        /// a column gives it an index.
        /// </summary>
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get { return minWidth; } set { minWidth = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }

        void Changed() { View?.Refresh(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.Refresh();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways }

    public abstract class BaseView : ISupportInitialize
    {
        GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; Refresh(); }
        }

        internal void Refresh()
        {
            if (gridControl != null && gridControl.MainView == this) gridControl.BuildColumns();
        }

        /// <summary>
        /// Both methods do nothing in this stub, so a change made between them refreshes an
        /// attached grid at once; in DevExpress they hold back the view's updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        readonly Action changed;
        bool editable = true, readOnly;
        internal GridOptionsBehavior(Action changed) { this.changed = changed; }
        public bool Editable { get { return editable; } set { editable = value; changed(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; changed(); } }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    /// <summary>
    /// ShowGroupPanel, like EnableAppearanceFocusedCell above, is only stored, since the
    /// DataGridView has no group panel or focused-cell appearance; in DevExpress these show or hide
    /// the group panel and the focused cell's highlight.
    /// </summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridView : BaseView
    {
        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new GridOptionsBehavior(Refresh);
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        /// <summary>
        /// BorderStyle, DetailHeight and GroupPanelText are only stored and nothing here reads
        /// them; in DevExpress they set the view's border, the height of detail views and the group
        /// panel's caption.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public int DetailHeight { get; set; }
        public string GroupPanelText { get; set; }

        public event EventHandler DoubleClick;
        public event RowDeletingEventHandler RowDeleting;

        internal void OnDoubleClick(DXMouseEventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void OnRowDeleting(RowDeletingEventArgs e) { RowDeleting?.Invoke(this, e); }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var hit = GridControl.HitTest(point.X, point.Y);
            return new GridHitInfo(hit.RowIndex, hit.RowIndex >= 0, hit.Type == DataGridViewHitTestType.Cell);
        }

        // A row handle is the row's index in the grid.
        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < GridControl.Rows.Count ? GridControl.Rows[rowHandle].DataBoundItem : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return (GetRow(rowHandle) as DataRowView)?.Row;
        }

        public int[] GetSelectedRows()
        {
            int[] rows = GridControl.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            if (rows.Length == 0 && GridControl.CurrentRow != null) rows = new[] { GridControl.CurrentRow.Index };
            return rows;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(int rowHandle, bool inRow, bool inRowCell)
        {
            RowHandle = rowHandle;
            InRow = inRow;
            InRowCell = inRowCell;
        }

        public int RowHandle { get; }
        public bool InRow { get; }
        public bool InRowCell { get; }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        CustomizationFormSearchFieldNullValuePrompt, FindNullPrompt, GridGroupPanelText,
        MenuColumnAutoFilterRowHide, MenuColumnAutoFilterRowShow, MenuColumnBandCustomization, MenuColumnBestFit,
        MenuColumnBestFitAllColumns, MenuColumnClearAllSorting, MenuColumnClearFilter, MenuColumnClearSorting,
        MenuColumnColumnCustomization, MenuColumnFilter, MenuColumnFilterEditor, MenuColumnFindFilterHide,
        MenuColumnFindFilterShow, MenuColumnGroup, MenuColumnGroupSummarySortFormat, MenuColumnRemoveColumn,
        MenuColumnResetGroupSummarySort, MenuColumnShowColumn, MenuColumnShowFilterEditor, MenuColumnSortAscending,
        MenuColumnSortDescending, MenuColumnUnGroup, MenuFooterAverage, MenuFooterCount, MenuFooterMax, MenuFooterMin,
        MenuFooterNone, MenuFooterSum, MenuGroupPanelFullCollapse, MenuGroupPanelFullExpand, MenuGroupPanelHide,
        MenuGroupPanelShow
    }

    public class GridLocalizer
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();
        public virtual string Language { get { return "English"; } }
        /// <summary>
        /// This default returns the identifier's own name, such as MenuColumnSortAscending, and not
        /// the English menu or prompt text that the DevExpress localizer returns.
        /// </summary>
        public virtual string GetLocalizedString(GridStringId id) { return id.ToString(); }
    }
}
