using Calsaria.Quantify.WinUI.Properties;

namespace Calsaria.Quantify.WinUI.Presentations.Forms.Controls
{
  partial class PatientExplorer
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientExplorer));
      DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
      this.UxMeasurementsGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.NameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.AreaGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.LenghtGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.FigurePointCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.DescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.UxMeasurementList = new DevExpress.XtraGrid.GridControl();
      this.UxImagesGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.DateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.DescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.ImageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
      this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
      this.ImageUnitComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.ImageUnitFactorSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
      this.UseParentUnitItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
      this.workspaceControl1 = new WorkspaceControl();
      this.projectControl1 = new ProjectControl();
      this.projectItemControl1 = new ProjectItemControl();
      this.UxOpenImageFile = new System.Windows.Forms.OpenFileDialog();
      this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.MeasurementsGridControl = new DevExpress.XtraGrid.GridControl();
      this.MeasurementsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnUnit = new DevExpress.XtraGrid.Columns.GridColumn();
      this.MeasurementsUnitComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.gridColumnLength = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnArea = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnAngle = new DevExpress.XtraGrid.Columns.GridColumn();
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
      this.tabbedControlGroup2 = new DevExpress.XtraLayout.TabbedControlGroup();
      this.CourseLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.WorkspaceLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.WorkspaceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.ObjectLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.ImageslayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.ResultsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
      this.explorerPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.bar3 = new DevExpress.XtraBars.Bar();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      ((System.ComponentModel.ISupportInitialize)(this.UxMeasurementsGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.UxMeasurementList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.UxImagesGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ImageUnitComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ImageUnitFactorSpinEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.UseParentUnitItemCheckEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MeasurementsGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MeasurementsGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MeasurementsUnitComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CourseLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.WorkspaceLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.WorkspaceLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ObjectLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ImageslayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ResultsLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.explorerPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      this.SuspendLayout();
      // 
      // UxMeasurementsGrid
      // 
      this.UxMeasurementsGrid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameGridColumn,
            this.AreaGridColumn,
            this.LenghtGridColumn,
            this.FigurePointCountGridColumn,
            this.DescriptionGridColumn});
      this.UxMeasurementsGrid.GridControl = this.UxMeasurementList;
      this.UxMeasurementsGrid.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("UxMeasurementsGrid.GroupSummary"))), resources.GetString("UxMeasurementsGrid.GroupSummary1"), this.AreaGridColumn, resources.GetString("UxMeasurementsGrid.GroupSummary2"))});
      this.UxMeasurementsGrid.Name = "UxMeasurementsGrid";
      this.UxMeasurementsGrid.OptionsDetail.ShowDetailTabs = false;
      this.UxMeasurementsGrid.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.UxMeasurementsGrid.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.UxMeasurementsGrid.OptionsView.ShowGroupPanel = false;
      // 
      // NameGridColumn
      // 
      this.NameGridColumn.FieldName = "Name";
      this.NameGridColumn.Name = "NameGridColumn";
      this.NameGridColumn.OptionsColumn.AllowEdit = false;
      // 
      // AreaGridColumn
      // 
      resources.ApplyResources(this.AreaGridColumn, "AreaGridColumn");
      this.AreaGridColumn.FieldName = "Area";
      this.AreaGridColumn.Name = "AreaGridColumn";
      this.AreaGridColumn.OptionsColumn.AllowEdit = false;
      // 
      // LenghtGridColumn
      // 
      this.LenghtGridColumn.Caption = LanguageStrings.Lenght;
      this.LenghtGridColumn.FieldName = "Length";
      this.LenghtGridColumn.Name = "LenghtGridColumn";
      this.LenghtGridColumn.OptionsColumn.AllowEdit = false;
      resources.ApplyResources(this.LenghtGridColumn, "LenghtGridColumn");
      // 
      // FigurePointCountGridColumn
      // 
      resources.ApplyResources(this.FigurePointCountGridColumn, "FigurePointCountGridColumn");
      this.FigurePointCountGridColumn.FieldName = "FigurePointCount";
      this.FigurePointCountGridColumn.Name = "FigurePointCountGridColumn";
      this.FigurePointCountGridColumn.OptionsColumn.AllowEdit = false;
      // 
      // DescriptionGridColumn
      // 
      resources.ApplyResources(this.DescriptionGridColumn, "DescriptionGridColumn");
      this.DescriptionGridColumn.FieldName = "Description";
      this.DescriptionGridColumn.Name = "DescriptionGridColumn";
      // 
      // UxMeasurementList
      // 
      gridLevelNode1.LevelTemplate = this.UxMeasurementsGrid;
      gridLevelNode1.RelationName = "Measurements";
      this.UxMeasurementList.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
      resources.ApplyResources(this.UxMeasurementList, "UxMeasurementList");
      this.UxMeasurementList.MainView = this.UxImagesGrid;
      this.UxMeasurementList.Name = "UxMeasurementList";
      this.UxMeasurementList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemImageEdit1,
            this.repositoryItemImageComboBox1,
            this.ImageUnitComboBox,
            this.ImageUnitFactorSpinEdit,
            this.UseParentUnitItemCheckEdit,
            this.repositoryItemMemoEdit1});
      this.UxMeasurementList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.UxImagesGrid,
            this.UxMeasurementsGrid});
      this.UxMeasurementList.DataSourceChanged += new System.EventHandler(this.UxMeasurementList_DataSourceChanged);
      // 
      // UxImagesGrid
      // 
      this.UxImagesGrid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.DateGridColumn,
            this.DescriptionColumn,
            this.ImageColumn});
      this.UxImagesGrid.GridControl = this.UxMeasurementList;
      this.UxImagesGrid.Name = "UxImagesGrid";
      this.UxImagesGrid.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
      this.UxImagesGrid.OptionsDetail.ShowDetailTabs = false;
      this.UxImagesGrid.OptionsNavigation.AutoFocusNewRow = true;
      this.UxImagesGrid.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.UxImagesGrid.OptionsView.ShowDetailButtons = false;
      this.UxImagesGrid.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.UxImagesGrid.OptionsView.ShowGroupPanel = false;
      this.UxImagesGrid.RowHeight = 40;
      this.UxImagesGrid.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.DateGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
      this.UxImagesGrid.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.UxImagesGrid_PopupMenuShowing);
      this.UxImagesGrid.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.UxImagesGrid_ShowingEditor);
      this.UxImagesGrid.HiddenEditor += new System.EventHandler(this.UxImagesGrid_HiddenEditor);
      this.UxImagesGrid.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UxImagesGrid_FocusedRowChanged);
      this.UxImagesGrid.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.UxImagesGrid_ValidatingEditor);
      this.UxImagesGrid.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.UxImagesGrid_InvalidValueException);
      // 
      // DateGridColumn
      // 
      this.DateGridColumn.Caption = LanguageStrings.UserDate;
      this.DateGridColumn.FieldName = "UserDate";
      this.DateGridColumn.Name = "DateGridColumn";
      resources.ApplyResources(this.DateGridColumn, "DateGridColumn");
      // 
      // DescriptionColumn
      // 
      this.DescriptionColumn.Caption = LanguageStrings.Description;
      this.DescriptionColumn.ColumnEdit = this.repositoryItemMemoEdit1;
      this.DescriptionColumn.FieldName = "Description";
      this.DescriptionColumn.Name = "DescriptionColumn";
      resources.ApplyResources(this.DescriptionColumn, "DescriptionColumn");
      // 
      // repositoryItemMemoEdit1
      // 
      this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
      // 
      // ImageColumn
      // 
      this.ImageColumn.Caption = LanguageStrings.Image;
      this.ImageColumn.ColumnEdit = this.repositoryItemPictureEdit1;
      this.ImageColumn.FieldName = "Image";
      this.ImageColumn.Name = "ImageColumn";
      this.ImageColumn.OptionsColumn.AllowEdit = false;
      resources.ApplyResources(this.ImageColumn, "ImageColumn");
      // 
      // repositoryItemPictureEdit1
      // 
      this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
      this.repositoryItemPictureEdit1.ReadOnly = true;
      this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      // 
      // repositoryItemImageEdit1
      // 
      resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
      this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit1.Buttons"))))});
      this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
      // 
      // repositoryItemImageComboBox1
      // 
      resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
      this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
      this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
      // 
      // ImageUnitComboBox
      // 
      this.ImageUnitComboBox.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      resources.ApplyResources(this.ImageUnitComboBox, "ImageUnitComboBox");
      this.ImageUnitComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ImageUnitComboBox.Buttons"))))});
      this.ImageUnitComboBox.Name = "ImageUnitComboBox";
      this.ImageUnitComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      // 
      // ImageUnitFactorSpinEdit
      // 
      resources.ApplyResources(this.ImageUnitFactorSpinEdit, "ImageUnitFactorSpinEdit");
      this.ImageUnitFactorSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.ImageUnitFactorSpinEdit.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.ImageUnitFactorSpinEdit.Name = "ImageUnitFactorSpinEdit";
      // 
      // UseParentUnitItemCheckEdit
      // 
      resources.ApplyResources(this.UseParentUnitItemCheckEdit, "UseParentUnitItemCheckEdit");
      this.UseParentUnitItemCheckEdit.Name = "UseParentUnitItemCheckEdit";
      // 
      // workspaceControl1
      // 
      this.workspaceControl1.CurrentItem = null;
      resources.ApplyResources(this.workspaceControl1, "workspaceControl1");
      this.workspaceControl1.Name = "workspaceControl1";
      // 
      // projectControl1
      // 
      this.projectControl1.CurrentItem = null;
      resources.ApplyResources(this.projectControl1, "projectControl1");
      this.projectControl1.Name = "projectControl1";
      // 
      // projectItemControl1
      // 
      resources.ApplyResources(this.projectItemControl1, "projectItemControl1");
      this.projectItemControl1.CurrentItem = null;
      this.projectItemControl1.Name = "projectItemControl1";
      // 
      // UxOpenImageFile
      // 
      this.UxOpenImageFile.FileName = "openFileDialog1";
      // 
      // gridColumn8
      // 
      this.gridColumn8.Caption = LanguageStrings.Image;
      this.gridColumn8.FieldName = "Image";
      this.gridColumn8.Name = "gridColumn8";
      resources.ApplyResources(this.gridColumn8, "gridColumn8");
      // 
      // gridColumn9
      // 
      resources.ApplyResources(this.gridColumn9, "gridColumn9");
      this.gridColumn9.FieldName = "UserDate";
      this.gridColumn9.Name = "gridColumn9";
      // 
      // MeasurementsGridControl
      // 
      resources.ApplyResources(this.MeasurementsGridControl, "MeasurementsGridControl");
      this.MeasurementsGridControl.MainView = this.MeasurementsGridView;
      this.MeasurementsGridControl.Name = "MeasurementsGridControl";
      this.MeasurementsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.MeasurementsUnitComboBox});
      this.MeasurementsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.MeasurementsGridView});
      // 
      // MeasurementsGridView
      // 
      this.MeasurementsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnUnit,
            this.gridColumnLength,
            this.gridColumnArea,
            this.gridColumnAngle});
      this.MeasurementsGridView.GridControl = this.MeasurementsGridControl;
      this.MeasurementsGridView.Name = "MeasurementsGridView";
      this.MeasurementsGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
      this.MeasurementsGridView.OptionsCustomization.AllowGroup = false;
      this.MeasurementsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.MeasurementsGridView.OptionsSelection.MultiSelect = true;
      this.MeasurementsGridView.OptionsView.ShowDetailButtons = false;
      this.MeasurementsGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.MeasurementsGridView.OptionsView.ShowGroupPanel = false;
      this.MeasurementsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.MeasurementsGridView_SelectionChanged);
      this.MeasurementsGridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.MeasurementsGridView_ShowingEditor);
      this.MeasurementsGridView.HiddenEditor += new System.EventHandler(this.MeasurementsGridView_HiddenEditor);
      this.MeasurementsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.MeasurementsGridView_FocusedRowChanged);
      this.MeasurementsGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.MeasurementsGridView_ValidatingEditor);
      this.MeasurementsGridView.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.MeasurementsGridView_InvalidValueException);
      // 
      // gridColumnName
      // 
      this.gridColumnName.FieldName = "Title";
      this.gridColumnName.Name = "gridColumnName";
      resources.ApplyResources(this.gridColumnName, "gridColumnName");
      // 
      // gridColumnUnit
      // 
      resources.ApplyResources(this.gridColumnUnit, "gridColumnUnit");
      this.gridColumnUnit.ColumnEdit = this.MeasurementsUnitComboBox;
      this.gridColumnUnit.FieldName = "Unit";
      this.gridColumnUnit.Name = "gridColumnUnit";
      // 
      // MeasurementsUnitComboBox
      // 
      resources.ApplyResources(this.MeasurementsUnitComboBox, "MeasurementsUnitComboBox");
      this.MeasurementsUnitComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("MeasurementsUnitComboBox.Buttons"))))});
      this.MeasurementsUnitComboBox.Name = "MeasurementsUnitComboBox";
      this.MeasurementsUnitComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.MeasurementsUnitComboBox.EditValueChanged += new System.EventHandler(this.MeasurementsUnitComboBox_EditValueChanged);
      // 
      // gridColumnLength
      // 
      this.gridColumnLength.Caption = LanguageStrings.Lenght;
      this.gridColumnLength.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumnLength.FieldName = "Length";
      this.gridColumnLength.Name = "gridColumnLength";
      this.gridColumnLength.OptionsColumn.AllowEdit = false;
      resources.ApplyResources(this.gridColumnLength, "gridColumnLength");
      // 
      // gridColumnArea
      // 
      this.gridColumnArea.Caption = LanguageStrings.Area;
      this.gridColumnArea.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumnArea.FieldName = "Area";
      this.gridColumnArea.Name = "gridColumnArea";
      this.gridColumnArea.OptionsColumn.AllowEdit = false;
      resources.ApplyResources(this.gridColumnArea, "gridColumnArea");
      // 
      // gridColumnAngle
      // 
      resources.ApplyResources(this.gridColumnAngle, "gridColumnAngle");
      this.gridColumnAngle.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumnAngle.FieldName = "Angle";
      this.gridColumnAngle.Name = "gridColumnAngle";
      this.gridColumnAngle.OptionsColumn.AllowEdit = false;
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.projectItemControl1);
      this.layoutControl1.Controls.Add(this.projectControl1);
      this.layoutControl1.Controls.Add(this.workspaceControl1);
      this.layoutControl1.Controls.Add(this.MeasurementsGridControl);
      this.layoutControl1.Controls.Add(this.UxMeasurementList);
      resources.ApplyResources(this.layoutControl1, "layoutControl1");
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(911, 205, 370, 350);
      this.layoutControl1.Root = this.layoutControlGroup;
      // 
      // layoutControlGroup
      // 
      resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
      this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.splitterItem2,
            this.tabbedControlGroup2,
            this.ImageslayoutControlItem,
            this.ResultsLayoutControlItem,
            this.splitterItem1});
      this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup.Name = "Root";
      this.layoutControlGroup.Size = new System.Drawing.Size(435, 729);
      this.layoutControlGroup.TextVisible = false;
      // 
      // splitterItem2
      // 
      this.splitterItem2.AllowHotTrack = true;
      resources.ApplyResources(this.splitterItem2, "splitterItem2");
      this.splitterItem2.Location = new System.Drawing.Point(0, 155);
      this.splitterItem2.Name = "splitterItem2";
      this.splitterItem2.Size = new System.Drawing.Size(415, 12);
      // 
      // tabbedControlGroup2
      // 
      resources.ApplyResources(this.tabbedControlGroup2, "tabbedControlGroup2");
      this.tabbedControlGroup2.Location = new System.Drawing.Point(0, 0);
      this.tabbedControlGroup2.Name = "tabbedControlGroup2";
      this.tabbedControlGroup2.SelectedTabPage = this.CourseLayoutControlGroup;
      this.tabbedControlGroup2.SelectedTabPageIndex = 2;
      this.tabbedControlGroup2.Size = new System.Drawing.Size(415, 155);
      this.tabbedControlGroup2.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.WorkspaceLayoutControlGroup,
            this.ObjectLayoutControlGroup,
            this.CourseLayoutControlGroup});
      // 
      // CourseLayoutControlGroup
      // 
      resources.ApplyResources(this.CourseLayoutControlGroup, "CourseLayoutControlGroup");
      this.CourseLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
      this.CourseLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.CourseLayoutControlGroup.Name = "CourseLayoutControlGroup";
      this.CourseLayoutControlGroup.Size = new System.Drawing.Size(391, 108);
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.projectItemControl1;
      resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(391, 108);
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextToControlDistance = 0;
      this.layoutControlItem3.TextVisible = false;
      // 
      // WorkspaceLayoutControlGroup
      // 
      resources.ApplyResources(this.WorkspaceLayoutControlGroup, "WorkspaceLayoutControlGroup");
      this.WorkspaceLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.WorkspaceLayoutControlItem});
      this.WorkspaceLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.WorkspaceLayoutControlGroup.Name = "WorkspaceLayoutControlGroup";
      this.WorkspaceLayoutControlGroup.Size = new System.Drawing.Size(391, 108);
      // 
      // WorkspaceLayoutControlItem
      // 
      this.WorkspaceLayoutControlItem.Control = this.workspaceControl1;
      resources.ApplyResources(this.WorkspaceLayoutControlItem, "WorkspaceLayoutControlItem");
      this.WorkspaceLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this.WorkspaceLayoutControlItem.Name = "WorkspaceLayoutControlItem";
      this.WorkspaceLayoutControlItem.Size = new System.Drawing.Size(391, 108);
      this.WorkspaceLayoutControlItem.Text = LanguageStrings.Workspace;
      this.WorkspaceLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.WorkspaceLayoutControlItem.TextToControlDistance = 0;
      this.WorkspaceLayoutControlItem.TextVisible = false;
      // 
      // ObjectLayoutControlGroup
      // 
      resources.ApplyResources(this.ObjectLayoutControlGroup, "ObjectLayoutControlGroup");
      this.ObjectLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
      this.ObjectLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.ObjectLayoutControlGroup.Name = "ObjectLayoutControlGroup";
      this.ObjectLayoutControlGroup.Size = new System.Drawing.Size(391, 108);
      this.ObjectLayoutControlGroup.Text = LanguageStrings.Object;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.projectControl1;
      resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(391, 108);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextToControlDistance = 0;
      this.layoutControlItem2.TextVisible = false;
      // 
      // ImageslayoutControlItem
      // 
      this.ImageslayoutControlItem.Control = this.MeasurementsGridControl;
      resources.ApplyResources(this.ImageslayoutControlItem, "ImageslayoutControlItem");
      this.ImageslayoutControlItem.Location = new System.Drawing.Point(0, 566);
      this.ImageslayoutControlItem.Name = "ImageslayoutControlItem";
      this.ImageslayoutControlItem.Size = new System.Drawing.Size(415, 143);
      this.ImageslayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.ImageslayoutControlItem.TextToControlDistance = 0;
      this.ImageslayoutControlItem.TextVisible = false;
      // 
      // ResultsLayoutControlItem
      // 
      this.ResultsLayoutControlItem.Control = this.UxMeasurementList;
      resources.ApplyResources(this.ResultsLayoutControlItem, "ResultsLayoutControlItem");
      this.ResultsLayoutControlItem.Location = new System.Drawing.Point(0, 167);
      this.ResultsLayoutControlItem.Name = "ResultsLayoutControlItem";
      this.ResultsLayoutControlItem.Size = new System.Drawing.Size(415, 387);
      this.ResultsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.ResultsLayoutControlItem.TextToControlDistance = 0;
      this.ResultsLayoutControlItem.TextVisible = false;
      // 
      // splitterItem1
      // 
      this.splitterItem1.AllowHotTrack = true;
      resources.ApplyResources(this.splitterItem1, "splitterItem1");
      this.splitterItem1.Location = new System.Drawing.Point(0, 554);
      this.splitterItem1.Name = "splitterItem1";
      this.splitterItem1.Size = new System.Drawing.Size(415, 12);
      // 
      // explorerPopupMenu
      // 
      this.explorerPopupMenu.Manager = this.barManager1;
      this.explorerPopupMenu.Name = "explorerPopupMenu";
      // 
      // barManager1
      // 
      this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.MaxItemId = 0;
      this.barManager1.StatusBar = this.bar3;
      // 
      // bar3
      // 
      this.bar3.BarName = "Status bar";
      this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
      this.bar3.DockCol = 0;
      this.bar3.DockRow = 0;
      this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
      this.bar3.OptionsBar.AllowQuickCustomization = false;
      this.bar3.OptionsBar.DrawDragBorder = false;
      this.bar3.OptionsBar.UseWholeRow = true;
      resources.ApplyResources(this.bar3, "bar3");
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // PatientExplorer
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "PatientExplorer";
      this.Load += new System.EventHandler(this.PatientExplorer_Load);
      ((System.ComponentModel.ISupportInitialize)(this.UxMeasurementsGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.UxMeasurementList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.UxImagesGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ImageUnitComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ImageUnitFactorSpinEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.UseParentUnitItemCheckEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MeasurementsGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MeasurementsGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MeasurementsUnitComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      this.layoutControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CourseLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.WorkspaceLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.WorkspaceLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ObjectLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ImageslayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ResultsLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.explorerPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraGrid.GridControl UxMeasurementList;
    private DevExpress.XtraGrid.Views.Grid.GridView UxImagesGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView UxMeasurementsGrid;
    private DevExpress.XtraGrid.Columns.GridColumn NameGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn AreaGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn LenghtGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn FigurePointCountGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn DateGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn mage;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
    private System.Windows.Forms.OpenFileDialog UxOpenImageFile;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
    private DevExpress.XtraGrid.Columns.GridColumn DescriptionGridColumn;
    private DevExpress.XtraGrid.GridControl MeasurementsGridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView MeasurementsGridView;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnLength;
    private WorkspaceControl workspaceControl1;
    private ProjectControl projectControl1;
    private ProjectItemControl projectItemControl1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnArea;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnUnit;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox MeasurementsUnitComboBox;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ImageUnitComboBox;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit ImageUnitFactorSpinEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit UseParentUnitItemCheckEdit;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
    private DevExpress.XtraGrid.Columns.GridColumn DescriptionColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    private DevExpress.XtraLayout.SplitterItem splitterItem2;
    private DevExpress.XtraGrid.Columns.GridColumn ImageColumn;
    private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
    private DevExpress.XtraLayout.LayoutControlGroup WorkspaceLayoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlItem WorkspaceLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlGroup ObjectLayoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlGroup CourseLayoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem ImageslayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem ResultsLayoutControlItem;
    private DevExpress.XtraLayout.SplitterItem splitterItem1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnAngle;
    private DevExpress.XtraBars.PopupMenu explorerPopupMenu;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar3;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
  }
}
