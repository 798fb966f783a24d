// Stand-in for DevExpress.XtraGrid (GridControl, GridView, columns, levels, summaries, row menu), shown through a virtual-mode DataGridView over the data source; written from its callers in ZenvoDex.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Security;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; } = "";
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode node in nodes)
                Add(node);
        }
    }

    public class GridLevelTree : GridLevelNode
    {
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
            ShowInGroupColumnFooter = showInGroupColumnFooter;
        }

        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem item in items)
                Add(item);
        }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                Add(view);
        }
    }

    /// <summary>The grid's table. Rebinding (a new binding context) is reported so the view keeps its focused cell.</summary>
    internal class GridTable : DataGridView
    {
        internal bool Rebinding;
        internal event EventHandler Rebound;

        protected override void OnBindingContextChanged(EventArgs e)
        {
            Rebinding = true;
            try
            {
                base.OnBindingContextChanged(e);
            }
            finally
            {
                Rebinding = false;
            }
            Rebound?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Shows its MainView's rows in a DataGridView.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        object m_dataSource;
        BaseView m_mainView;
        internal readonly GridTable Grid;

        public event EventHandler DataSourceChanged;

        public GridControl()
        {
            Grid = new GridTable
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                EditMode = DataGridViewEditMode.EditProgrammatically,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersWidth = 24,
                BackgroundColor = SystemColors.Window,
                ReadOnly = true
            };
            Controls.Add(Grid);
            Size = new Size(400, 200);
        }

        public BaseView MainView
        {
            get { return m_mainView; }
            set
            {
                m_mainView?.Detach();
                m_mainView = value;
                if (value != null)
                {
                    if (value.GridControl == null)
                        value.GridControl = this;
                    value.Attach();
                }
            }
        }

        /// <summary>
        /// The nodes are kept but never read, so no detail views open under master rows, unlike
        /// DevExpress, where level nodes set up master-detail views.
        /// </summary>
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public IDXMenuManager MenuManager { get; set; }
        /// <summary>
        /// This is fixed at true in this stub, whereas DevExpress reports true only when its
        /// printing library can be loaded.
        /// </summary>
        public bool IsPrintingAvailable => true;

        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                if (m_dataSource == value)
                    return;
                m_dataSource = value;
                m_mainView?.OnDataSourceChanged();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Reads the data source again.</summary>
        public void RefreshDataSource()
        {
            m_mainView?.RefreshData();
        }

        /// <summary>Shows a print preview of the main view's rows.</summary>
        public void ShowPrintPreview()
        {
            ColumnView view = m_mainView as ColumnView;
            if (view == null)
                return;
            PrintPreview.ShowDialog(view.CreatePrintPage(), FindForm());
        }

        public void BeginInit() { }
        public void EndInit() { m_mainView?.RefreshData(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
    }

    public class GridColumn : Component
    {
        string m_caption = "";
        string m_fieldName = "";
        bool m_visible = true;
        int m_visibleIndex = -1;
        int m_width = 75;
        RepositoryItem m_columnEdit;

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public ColumnView View { get; internal set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public ColumnSortOrder SortOrder { get; set; }

        public string Caption { get { return m_caption; } set { m_caption = value ?? ""; Changed(); } }
        public string FieldName { get { return m_fieldName; } set { m_fieldName = value ?? ""; Changed(); } }
        public RepositoryItem ColumnEdit { get { return m_columnEdit; } set { m_columnEdit = value; Changed(); } }
        public bool Visible { get { return m_visible; } set { m_visible = value; Changed(); } }
        public int Width { get { return m_width; } set { m_width = value; Changed(); } }

        /// <summary>Place among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get { return m_visible ? (View != null ? View.VisibleColumns.IndexOf(this) : Math.Max(0, m_visibleIndex)) : -1; }
            set
            {
                m_visibleIndex = value;
                m_visible = value >= 0;
                Changed();
            }
        }

        internal int DesignedIndex => m_visibleIndex;

        public string GetCaption()
        {
            return m_caption.Length > 0 ? m_caption : m_fieldName;
        }

        void Changed()
        {
            View?.OnColumnsChanged();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView m_view;

        internal GridColumnCollection(ColumnView view) { m_view = view; }

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
                base.InsertItem(Count, Own(column));
            m_view.OnColumnsChanged();
        }

        public GridColumn AddField(string fieldName)
        {
            GridColumn column = new GridColumn { FieldName = fieldName };
            Add(column);
            return column;
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn column in this)
                if (column.FieldName == fieldName)
                    return column;
            return null;
        }

        GridColumn Own(GridColumn column)
        {
            column.View = m_view;
            return column;
        }

        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, Own(item)); m_view.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); m_view.OnColumnsChanged(); }
        protected override void ClearItems() { base.ClearItems(); m_view.OnColumnsChanged(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        internal event EventHandler Changed;

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (GridColumnSortInfo info in infos)
                base.InsertItem(Count, info);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow => RowHandle != GridControl.InvalidRowHandle;
        public bool InRowCell => InRow && Column != null;
        public bool InColumn { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { User, Summary, Column, Group, Row, Footer }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
        }

        public GridMenuType MenuType { get; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowDetailButtons { get; set; } = true;
        /// <summary>
        /// ShowFilterPanelMode, ShowGroupPanel, ShowDetailButtons and ColumnAutoWidth are only
        /// stored. No filter panel, group panel or detail button is drawn, and the table's columns
        /// always fill the width, whereas DevExpress honours these settings.
        /// </summary>
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
    }

    /// <summary>Rows and columns in a table; see ColumnView for the row handles, editing and events.</summary>
    public class GridView : ColumnView
    {
        int m_rowHeight = -1;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }

        /// <summary>
        /// Items are only collected here. This stub never forms group rows, so nothing shows these
        /// summaries, unlike DevExpress, where they appear in group rows and group footers.
        /// </summary>
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public int RowHeight
        {
            get { return m_rowHeight; }
            set
            {
                m_rowHeight = value;
                ApplyViewOptions();
            }
        }

        protected override void ApplyViewOptions()
        {
            DataGridView grid = Grid;
            if (grid == null)
                return;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            if (m_rowHeight > 0)
            {
                grid.RowTemplate.Height = m_rowHeight;
                foreach (DataGridViewRow row in grid.Rows)
                    row.Height = m_rowHeight;
            }
        }

        protected override void OnPopupMenu(GridHitInfo hitInfo, Point location)
        {
            GridViewMenu menu = new GridViewMenu(this);
            // Only the Row and Column menu types are ever raised. The menu starts empty and opens
            // only if a handler adds items, whereas DevExpress also raises the other menu types
            // and fills the column header menu with its own sort and group commands.
            PopupMenuShowingEventArgs e = new PopupMenuShowingEventArgs(hitInfo.InRow ? GridMenuType.Row : GridMenuType.Column, menu, hitInfo);
            PopupMenuShowing?.Invoke(this, e);
            if (e.Allow && e.Menu != null && e.Menu.Items.Count > 0)
                e.Menu.ShowPopup(Grid, location);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class ColumnViewOptionsBehavior
    {
        public EditorShowMode EditorShowMode { get; set; }
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        GridControl m_grid;

        public string Name { get; set; } = "";
        public object Tag { get; set; }

        public GridControl GridControl
        {
            get { return m_grid; }
            set
            {
                m_grid = value;
                if (value != null && value.MainView == this)
                    Attach();
            }
        }

        protected bool IsAttached => m_grid != null && m_grid.MainView == this;
        internal GridTable Grid => IsAttached ? m_grid.Grid : null;
        internal GridControl Owner => m_grid;

        internal virtual void Attach() { }
        internal virtual void Detach() { }
        internal virtual void OnDataSourceChanged() { }
        internal virtual void RefreshData() { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// The rows of the grid's data source, sorted by SortInfo. A row handle is a row's place on
    /// screen. Cells are edited by the columns' repository editors placed over the cell; the
    /// value is checked by ValidatingEditor before it is written to the row.
    /// </summary>
    public class ColumnView : BaseView
    {
        IList m_list;
        IBindingList m_bindingList;
        PropertyDescriptorCollection m_properties;
        readonly List<int> m_order = new List<int>();
        readonly Dictionary<object, Image> m_images = new Dictionary<object, Image>();
        int m_focusedRowHandle = GridControl.InvalidRowHandle;
        bool m_syncing;
        int m_selectionLock;
        HashSet<int> m_selectionBefore;
        BaseEdit m_editor;
        int m_editorRow;
        GridColumn m_editorColumn;
        bool m_closingEditor;
        bool m_rowWasFocused;
        GridTable m_hooked;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo.Changed += delegate { RefreshData(); };
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public BaseEdit ActiveEditor => m_editor;
        public int RowCount => m_order.Count;

        public List<GridColumn> VisibleColumns
        {
            get
            {
                List<GridColumn> visible = new List<GridColumn>();
                foreach (GridColumn c in Columns)
                    if (c.Visible)
                        visible.Add(c);
                // Columns with a set index go to that place; the others keep their order.
                List<GridColumn> ordered = new List<GridColumn>(visible);
                ordered.Sort((a, b) =>
                {
                    int ia = a.DesignedIndex >= 0 ? a.DesignedIndex : visible.IndexOf(a);
                    int ib = b.DesignedIndex >= 0 ? b.DesignedIndex : visible.IndexOf(b);
                    return ia != ib ? ia.CompareTo(ib) : visible.IndexOf(a).CompareTo(visible.IndexOf(b));
                });
                return ordered;
            }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                DataGridView grid = Grid;
                if (grid != null && grid.CurrentCell != null)
                    return grid.Columns[grid.CurrentCell.ColumnIndex].Tag as GridColumn;
                List<GridColumn> visible = VisibleColumns;
                return visible.Count > 0 ? visible[0] : null;
            }
            set
            {
                DataGridView grid = Grid;
                if (grid == null || value == null || !IsValidRowHandle(m_focusedRowHandle))
                    return;
                int index = VisibleColumns.IndexOf(value);
                if (index >= 0)
                    SyncCurrentCell(m_focusedRowHandle, index);
            }
        }

        public int FocusedRowHandle
        {
            get { return m_focusedRowHandle; }
            set
            {
                int handle = IsValidRowHandle(value) ? value : (m_order.Count > 0 && value != GridControl.InvalidRowHandle ? Math.Max(0, Math.Min(value, m_order.Count - 1)) : GridControl.InvalidRowHandle);
                SetFocusedRow(handle, true);
            }
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < m_order.Count;
        }

        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) && m_order[rowHandle] < m_list.Count ? m_list[m_order[rowHandle]] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(m_focusedRowHandle);
        }

        /// <summary>The row handle of the data source's row at this index.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            int handle = m_order.IndexOf(dataSourceIndex);
            return handle >= 0 ? handle : GridControl.InvalidRowHandle;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? m_order[rowHandle] : -1;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor p = Property(column);
            return row != null && p != null ? p.GetValue(row) : null;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor p = Property(column);
            if (row == null || p == null || p.IsReadOnly)
                return;
            p.SetValue(row, ConvertTo(value, p.PropertyType));
            Grid?.InvalidateRow(rowHandle);
        }

        static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value)
                return null;
            if (type.IsInstanceOfType(value))
                return value;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsEnum)
                return value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            return TypeDescriptor.GetConverter(target).ConvertFrom(value);
        }

        public int[] GetSelectedRows()
        {
            DataGridView grid = Grid;
            List<int> rows = new List<int>();
            if (grid != null)
                foreach (DataGridViewRow row in grid.SelectedRows)
                    rows.Add(row.Index);
            else if (IsValidRowHandle(m_focusedRowHandle))
                rows.Add(m_focusedRowHandle);
            rows.Sort();
            return rows.ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            SetRowSelected(rowHandle, true);
        }

        public void UnselectRow(int rowHandle)
        {
            SetRowSelected(rowHandle, false);
        }

        void SetRowSelected(int rowHandle, bool selected)
        {
            DataGridView grid = Grid;
            if (grid == null || !IsValidRowHandle(rowHandle) || rowHandle >= grid.RowCount || grid.Rows[rowHandle].Selected == selected)
                return;
            m_syncing = true;
            try
            {
                grid.Rows[rowHandle].Selected = selected;
            }
            finally
            {
                m_syncing = false;
            }
            if (m_selectionLock == 0)
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(selected ? CollectionChangeAction.Add : CollectionChangeAction.Remove, rowHandle));
        }

        public void BeginSelection()
        {
            if (m_selectionLock++ == 0)
                m_selectionBefore = new HashSet<int>(GetSelectedRows());
        }

        /// <summary>Ends a selection update; raises SelectionChanged once if the selection changed.</summary>
        public void EndSelection()
        {
            if (m_selectionLock == 0 || --m_selectionLock > 0)
                return;
            if (!m_selectionBefore.SetEquals(GetSelectedRows()))
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        /// <summary>Removes the selected rows (the focused one when none is selected) from the data source.</summary>
        public void DeleteSelectedRows()
        {
            if (m_list == null || m_list.IsReadOnly || m_list.IsFixedSize)
                return;
            int[] handles = GetSelectedRows();
            if (handles.Length == 0 && IsValidRowHandle(m_focusedRowHandle))
                handles = new[] { m_focusedRowHandle };
            List<object> rows = new List<object>();
            foreach (int h in handles)
                rows.Add(GetRow(h));
            foreach (object row in rows)
                m_list.Remove(row);
            RefreshData();
        }

        public void ExportToXls(string filePath)
        {
            ExportToXls(filePath, new XlsExportOptions());
        }

        /// <summary>Writes the shown columns and rows as an Excel (SpreadsheetML) workbook.</summary>
        public void ExportToXls(string filePath, XlsExportOptions options)
        {
            List<GridColumn> columns = VisibleColumns;
            using (StreamWriter w = new StreamWriter(filePath, false, new System.Text.UTF8Encoding(false)))
            {
                w.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                w.WriteLine("<?mso-application progid=\"Excel.Sheet\"?>");
                w.WriteLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
                w.WriteLine("<Styles><Style ss:ID=\"h\"><Font ss:Bold=\"1\"/></Style></Styles>");
                w.WriteLine("<Worksheet ss:Name=\"" + SecurityElement.Escape(options.SheetName) + "\"><Table>");
                w.Write("<Row>");
                foreach (GridColumn c in columns)
                    w.Write("<Cell ss:StyleID=\"h\"><Data ss:Type=\"String\">" + SecurityElement.Escape(c.GetCaption()) + "</Data></Cell>");
                w.WriteLine("</Row>");
                for (int h = 0; h < RowCount; h++)
                {
                    w.Write("<Row>");
                    foreach (GridColumn c in columns)
                    {
                        object value = GetRowCellValue(h, c);
                        bool number = options.TextExportMode == TextExportMode.Value && value != null && IsNumber(value);
                        string text = number ? Convert.ToString(value, CultureInfo.InvariantCulture) : GetDisplayText(c, value);
                        w.Write("<Cell><Data ss:Type=\"" + (number ? "Number" : "String") + "\">" + SecurityElement.Escape(text ?? "") + "</Data></Cell>");
                    }
                    w.WriteLine("</Row>");
                }
                w.WriteLine("</Table>");
                if (!options.ShowGridLines)
                    w.WriteLine("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\"><DoNotDisplayGridlines/></WorksheetOptions>");
                w.WriteLine("</Worksheet></Workbook>");
            }
        }

        static bool IsNumber(object value)
        {
            TypeCode code = Type.GetTypeCode(value.GetType());
            return code >= TypeCode.SByte && code <= TypeCode.Decimal && !(value is Enum);
        }

        /// <summary>The text a cell shows for a value.</summary>
        public string GetDisplayText(GridColumn column, object value)
        {
            if (column.DisplayFormat.FormatType != FormatType.None && column.DisplayFormat.FormatString.Length > 0)
                return column.DisplayFormat.GetDisplayText(value);
            if (column.ColumnEdit != null)
                return column.ColumnEdit.GetDisplayText(value);
            return value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal PrintPageEventHandler CreatePrintPage()
        {
            int next = 0;
            return (s, e) =>
            {
                List<GridColumn> columns = VisibleColumns;
                Rectangle m = e.MarginBounds;
                int width = columns.Count > 0 ? m.Width / columns.Count : m.Width;
                using (Font bold = new Font(SystemFonts.DefaultFont, FontStyle.Bold))
                {
                    int y = m.Top, lineHeight = (int)SystemFonts.DefaultFont.GetHeight(e.Graphics) + 4;
                    for (int i = 0; i < columns.Count; i++)
                        e.Graphics.DrawString(columns[i].GetCaption(), bold, Brushes.Black, new RectangleF(m.Left + i * width, y, width, lineHeight));
                    y += lineHeight;
                    while (next < RowCount && y + lineHeight <= m.Bottom)
                    {
                        for (int i = 0; i < columns.Count; i++)
                            e.Graphics.DrawString(GetDisplayText(columns[i], GetRowCellValue(next, columns[i])), SystemFonts.DefaultFont, Brushes.Black,
                                new RectangleF(m.Left + i * width, y, width, lineHeight));
                        y += lineHeight;
                        next++;
                    }
                }
                e.HasMorePages = next < RowCount;
            };
        }

        PropertyDescriptor Property(GridColumn column)
        {
            return column == null || m_properties == null ? null : m_properties.Find(column.FieldName, false);
        }

        internal void OnColumnsChanged()
        {
            if (IsAttached)
                BuildColumns();
        }

        protected virtual void ApplyViewOptions() { }

        internal override void Attach()
        {
            GridTable grid = Grid;
            if (grid == null)
                return;
            if (m_hooked != grid)
            {
                Detach();
                m_hooked = grid;
                grid.CellValueNeeded += Grid_CellValueNeeded;
                grid.CurrentCellChanged += Grid_CurrentCellChanged;
                grid.SelectionChanged += Grid_SelectionChanged;
                grid.CellMouseDown += Grid_CellMouseDown;
                grid.CellClick += Grid_CellClick;
                grid.KeyDown += Grid_KeyDown;
                grid.Scroll += Grid_Scroll;
                grid.DataError += Grid_DataError;
                grid.Rebound += Grid_Rebound;
            }
            OnDataSourceChanged();
        }

        internal override void Detach()
        {
            CloseEditor(false);
            GridTable grid = m_hooked;
            if (grid == null)
                return;
            grid.Rebound -= Grid_Rebound;
            m_hooked = null;
            grid.CellValueNeeded -= Grid_CellValueNeeded;
            grid.CurrentCellChanged -= Grid_CurrentCellChanged;
            grid.SelectionChanged -= Grid_SelectionChanged;
            grid.CellMouseDown -= Grid_CellMouseDown;
            grid.CellClick -= Grid_CellClick;
            grid.KeyDown -= Grid_KeyDown;
            grid.Scroll -= Grid_Scroll;
            grid.DataError -= Grid_DataError;
        }

        void Grid_Rebound(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            SyncCurrentCell(m_focusedRowHandle, grid.CurrentCell?.ColumnIndex ?? 0);
        }

        void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            CloseEditor(true);
        }

        void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        internal override void OnDataSourceChanged()
        {
            CloseEditor(false);
            if (m_bindingList != null)
                m_bindingList.ListChanged -= List_ListChanged;
            object source = GridControl?.DataSource;
            if (source is IListSource)
                source = ((IListSource)source).GetList();
            m_list = source as IList;
            if (m_list == null && source is IEnumerable)
                m_list = new ArrayList(new List<object>(System.Linq.Enumerable.Cast<object>((IEnumerable)source)));
            m_bindingList = m_list as IBindingList;
            if (m_bindingList != null)
                m_bindingList.ListChanged += List_ListChanged;
            m_properties = m_list != null ? ListBindingHelper.GetListItemProperties(m_list) : null;
            if (Columns.Count == 0 && m_properties != null)
                foreach (PropertyDescriptor p in m_properties)
                    if (p.IsBrowsable)
                        Columns.AddField(p.Name);
            m_images.Clear();
            m_order.Clear();
            m_focusedRowHandle = GridControl.InvalidRowHandle;
            BuildColumns();
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
                m_properties = ListBindingHelper.GetListItemProperties(m_list);
            if (e.ListChangedType == ListChangedType.ItemChanged && m_order.Count == m_list.Count)
                Grid?.Invalidate();
            else
                RefreshData();
        }

        void BuildColumns()
        {
            DataGridView grid = Grid;
            if (grid == null)
                return;
            grid.RowCount = 0;
            grid.Columns.Clear();
            foreach (GridColumn c in VisibleColumns)
            {
                DataGridViewColumn column;
                if (c.ColumnEdit is RepositoryItemPictureEdit || c.ColumnEdit is RepositoryItemImageEdit)
                    column = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                else if (c.ColumnEdit is RepositoryItemCheckEdit)
                    column = new DataGridViewCheckBoxColumn();
                else
                    column = new DataGridViewTextBoxColumn();
                column.HeaderText = c.GetCaption();
                column.Tag = c;
                column.Name = c.Name.Length > 0 ? c.Name : c.FieldName;
                // Clicking a header never sorts here, and OptionsColumn.AllowSort is ignored; only
                // SortInfo orders the rows. In DevExpress, a header click sorts the column when
                // sorting is allowed.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Width becomes a fill weight, so it sets only a column's share of the table's
                // width. For example, widths of 75 and 150 split the width one to two, whereas
                // DevExpress treats Width as pixels.
                column.FillWeight = Math.Max(1, c.Width);
                if (c.ColumnEdit is RepositoryItemMemoEdit)
                    column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                grid.Columns.Add(column);
            }
            ApplyViewOptions();
            RefreshData();
        }

        internal override void RefreshData()
        {
            CloseEditor(false);
            object focusedRow = GetFocusedRow();
            if (m_list != null && m_list.Count > 0 && (m_properties == null || m_properties.Count == 0))
                m_properties = TypeDescriptor.GetProperties(m_list[0]);
            m_order.Clear();
            if (m_list != null)
                for (int i = 0; i < m_list.Count; i++)
                    m_order.Add(i);
            Sort();
            DataGridView grid = Grid;
            if (grid != null && grid.Columns.Count > 0)
            {
                m_syncing = true;
                try
                {
                    if (grid.RowCount != m_order.Count)
                    {
                        grid.RowCount = 0;
                        grid.RowCount = m_order.Count;
                    }
                    ApplyViewOptions();
                    grid.Invalidate();
                }
                finally
                {
                    m_syncing = false;
                }
            }
            // The focused row stays focused where the sort puts it.
            int index = focusedRow != null ? m_list.IndexOf(focusedRow) : -1;
            int focused = index >= 0 ? GetRowHandle(index) : m_focusedRowHandle;
            if (!IsValidRowHandle(focused))
                focused = m_order.Count > 0 ? 0 : GridControl.InvalidRowHandle;
            SetFocusedRow(focused, true, GetRow(focused) != focusedRow);
        }

        void Sort()
        {
            if (SortInfo.Count == 0 || m_list == null)
                return;
            m_order.Sort((a, b) =>
            {
                foreach (GridColumnSortInfo info in SortInfo)
                {
                    PropertyDescriptor p = Property(info.Column);
                    if (p == null || info.SortOrder == ColumnSortOrder.None)
                        continue;
                    int r = Comparer.Default.Compare(p.GetValue(m_list[a]), p.GetValue(m_list[b]));
                    if (r != 0)
                        return info.SortOrder == ColumnSortOrder.Descending ? -r : r;
                }
                return a.CompareTo(b);
            });
        }

        void SetFocusedRow(int handle, bool moveCell, bool always = false)
        {
            int previous = m_focusedRowHandle;
            if (previous == handle && !always)
            {
                if (moveCell)
                    SyncCurrentCell(handle, Grid?.CurrentCell?.ColumnIndex ?? 0);
                return;
            }
            CloseEditor(true);
            m_focusedRowHandle = handle;
            if (moveCell)
                SyncCurrentCell(handle, Grid?.CurrentCell?.ColumnIndex ?? 0);
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
        }

        void SyncCurrentCell(int handle, int columnIndex)
        {
            DataGridView grid = Grid;
            if (grid == null || grid.Columns.Count == 0)
                return;
            m_syncing = true;
            try
            {
                if (handle >= 0 && handle < grid.RowCount)
                {
                    grid.CurrentCell = grid.Rows[handle].Cells[Math.Max(0, Math.Min(columnIndex, grid.Columns.Count - 1))];
                    if (!grid.MultiSelect)
                        grid.Rows[handle].Selected = true;
                }
                else
                    grid.CurrentCell = null;
            }
            finally
            {
                m_syncing = false;
            }
        }

        void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            GridColumn column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            object value = GetRowCellValue(e.RowIndex, column);
            if (grid.Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                Image image = null;
                if (value != null && !m_images.TryGetValue(value, out image))
                    m_images[value] = image = PictureEdit.ToImage(value);
                e.Value = image;
            }
            else if (grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                e.Value = value is bool && (bool)value;
            else
                e.Value = GetDisplayText(column, value);
        }

        void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            GridTable grid = (GridTable)sender;
            if (m_syncing || grid.Rebinding)
                return;
            if (grid.CurrentCell != null)
                SetFocusedRow(grid.CurrentCell.RowIndex, false);
        }

        void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_syncing && m_selectionLock == 0)
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            m_rowWasFocused = e.RowIndex >= 0 && grid.CurrentCell != null && grid.CurrentCell.RowIndex == e.RowIndex && grid.CurrentCell.ColumnIndex == e.ColumnIndex;
            if (e.Button != MouseButtons.Right)
                return;
            GridHitInfo hit = new GridHitInfo
            {
                RowHandle = e.RowIndex >= 0 ? e.RowIndex : GridControl.InvalidRowHandle,
                Column = e.ColumnIndex >= 0 ? grid.Columns[e.ColumnIndex].Tag as GridColumn : null,
                InColumn = e.RowIndex < 0
            };
            Rectangle cell = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            OnPopupMenu(hit, new Point(cell.X + e.X, cell.Y + e.Y));
        }

        protected virtual void OnPopupMenu(GridHitInfo hitInfo, Point location) { }

        void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            EditorShowMode mode = OptionsBehavior.EditorShowMode;
            if (mode == EditorShowMode.MouseDown || mode == EditorShowMode.MouseUp || mode == EditorShowMode.Click || m_rowWasFocused)
                ShowEditor(e.RowIndex, ((DataGridView)sender).Columns[e.ColumnIndex].Tag as GridColumn);
        }

        void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if ((e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter) && grid.CurrentCell != null)
            {
                ShowEditor(grid.CurrentCell.RowIndex, grid.Columns[grid.CurrentCell.ColumnIndex].Tag as GridColumn);
                e.Handled = true;
            }
        }

        /// <summary>Opens the column's editor over the cell unless ShowingEditor cancels.</summary>
        public void ShowEditor()
        {
            ShowEditor(m_focusedRowHandle, FocusedColumn);
        }

        void ShowEditor(int rowHandle, GridColumn column)
        {
            DataGridView grid = Grid;
            if (grid == null || column == null || !IsValidRowHandle(rowHandle) || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly
                || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly)
                return;
            PropertyDescriptor p = Property(column);
            if (p == null || p.IsReadOnly)
                return;
            CloseEditor(true);
            if (m_editor != null)
                return;
            CancelEventArgs cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
            if (cancel.Cancel)
                return;
            RepositoryItem item = column.ColumnEdit ?? (p.PropertyType == typeof(bool) ? (RepositoryItem)new RepositoryItemCheckEdit() : new RepositoryItemTextEdit());
            BaseEdit editor = item.CreateEditor();
            editor.MenuManager = GridControl.MenuManager;
            editor.EditValue = GetRowCellValue(rowHandle, column);
            editor.IsModified = false;
            m_editor = editor;
            m_editorRow = rowHandle;
            m_editorColumn = column;
            editor.Bounds = grid.GetCellDisplayRectangle(VisibleColumns.IndexOf(column), rowHandle, false);
            editor.Validating += Editor_Validating;
            editor.VisibleChanged += (s, e) =>
            {
                if (!((Control)s).Visible && s == m_editor)
                    CloseEditor(false);
            };
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                    CloseEditor(false);
                else if (e.KeyCode == Keys.Enter)
                    CloseEditor(true);
            };
            editor.Leave += (s, e) =>
            {
                if (s == m_editor)
                    CloseEditor(true);
            };
            grid.Controls.Add(editor);
            editor.Focus();
        }

        void Editor_Validating(object sender, CancelEventArgs e)
        {
            if (sender == m_editor && !PostEditor())
                e.Cancel = true;
        }

        /// <summary>Checks the editor's value through ValidatingEditor and writes it to the row.</summary>
        public bool PostEditor()
        {
            BaseEdit editor = m_editor;
            if (editor == null)
                return true;
            object old = GetRowCellValue(m_editorRow, m_editorColumn);
            if (Equals(old, editor.EditValue) && !editor.IsModified)
                return true;
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(editor.EditValue);
            ValidatingEditor?.Invoke(this, args);
            DataGridView grid = Grid;
            int columnIndex = VisibleColumns.IndexOf(m_editorColumn);
            if (!args.Valid)
            {
                InvalidValueExceptionEventArgs ex = new InvalidValueExceptionEventArgs(args.ErrorText, args.Value);
                InvalidValueException?.Invoke(this, ex);
                if (grid != null && columnIndex >= 0 && m_editorRow < grid.RowCount)
                    grid.Rows[m_editorRow].Cells[columnIndex].ErrorText = args.ErrorText;
                switch (ex.ExceptionMode)
                {
                    case ExceptionMode.ThrowException:
                        throw new WarningException(ex.ErrorText);
                    case ExceptionMode.Ignore:
                        editor.EditValue = old;
                        editor.IsModified = false;
                        return true;
                    case ExceptionMode.NoAction:
                        return false;
                    default:
                        MessageBox.Show(grid, ex.ErrorText, ex.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                }
            }
            if (grid != null && columnIndex >= 0 && m_editorRow < grid.RowCount)
                grid.Rows[m_editorRow].Cells[columnIndex].ErrorText = "";
            (GetRow(m_editorRow) as IEditableObject)?.BeginEdit();
            SetRowCellValue(m_editorRow, m_editorColumn, args.Value);
            editor.IsModified = false;
            return true;
        }

        /// <summary>Closes the open editor, first posting its value when asked; raises HiddenEditor.</summary>
        public void CloseEditor(bool post)
        {
            BaseEdit editor = m_editor;
            if (editor == null || m_closingEditor)
                return;
            m_closingEditor = true;
            try
            {
                if (post && !PostEditor())
                    return;
                m_editor = null;
                (GetRow(m_editorRow) as IEditableObject)?.EndEdit();
                Control parent = editor.Parent;
                parent?.Controls.Remove(editor);
                if (parent != null && parent.IsHandleCreated)
                    parent.BeginInvoke((MethodInvoker)editor.Dispose);
                Grid?.Focus();
                Grid?.InvalidateRow(m_editorRow);
                HiddenEditor?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                m_closingEditor = false;
            }
        }
    }
}
