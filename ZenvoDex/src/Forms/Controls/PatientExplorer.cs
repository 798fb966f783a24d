/*
 * Hosts a three-tab explorer (workspace, object, course) above an images grid and a measurements
 * grid, and passes user actions out through events for a host to act on. Selection cascades:
 * picking a workspace fills the project control, picking a project fills the course control, and
 * picking a course binds its images to the images grid, whose focused row becomes the active image
 * whose measurements fill the measurements grid. The active image is kept on the active course
 * item, while m_ActiveImage only remembers the last image announced through ActiveImageChanged.
 * Fixed calibration copies the active image's ruler (unit, length, and end points as fractions of
 * image size) onto the item chosen by CalibrationLevel, then rebuilds that ruler for other images
 * and applies its length and unit to them. Changes are persisted by calling Save on measurements,
 * images and explorer items, and the CSV exports nest workspace, project, course, image and
 * measurement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using Calsaria.Quantify.Common;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Properties;
using Calsaria.QuantifyImage;
using Quantify.Framework.DelegatesAndArguments;
using Quantify.Framework.Domain;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Calsaria.Quantify.WinUI.Application;

namespace Calsaria.Quantify.WinUI.Presentations.Forms.Controls
{
  public partial class PatientExplorer : XtraUserControl, IProjectExplorer
  {
    /// <summary>
    /// Raised from the image grid's row context menu with empty args; the clicked row handle sits
    /// on the menu item's Tag but is not passed on.
    /// </summary>
    public event EventHandler<EventArgs> ImageExportingWithoutMeasurements;
    public event EventHandler<EventArgs> ImageExportingWithMeasurements;
    /// <summary>
    /// Raised by the context menu's delete entry with a fresh DeleteImageEventsArgs that names no
    /// image.
    /// </summary>
    public event EventHandler<DeleteImageEventsArgs> ImageDeleting;
    /// <summary>
    /// Raised only through OnImageAdding, which drops the event when the image path is null or
    /// empty.
    /// </summary>
    public event EventHandler<AddImageEventsArgs> ImageAdding;
    /// <summary>
    /// Raised with ImageUpdatedItem.Unit after unit, factor, parent-unit or fixed-calibration
    /// changes, and with ImageUpdatedItem.UserDate after a date cell edit.
    /// </summary>
    public event EventHandler<QImageEventArgs> ImageChanged;
    /// <summary>
    /// Raised only when the new image differs from the last one announced; PreviousImage is filled
    /// in before handlers run.
    /// </summary>
    public event EventHandler<ActiveImageChangedEventArgs> ActiveImageChanged;
    public event EventHandler<QProjectItemEventArgs> ProjectItemsSelectionChanged;
    /// <summary>
    /// Raised after a Title edit passes validation and every same-named measurement across the
    /// course's images has been renamed and saved; the args carry the old name.
    /// </summary>
    public event EventHandler<RenameMeasurementEventArgs> MeasurementRenamed;
    /// <summary>
    /// Raised for the focused row when a unit cell editor closes, and once per measurement when
    /// SetImageUnit changes the whole image's unit.
    /// </summary>
    public event EventHandler<QMeasurementEventArgs> MeasurementUnitChanged;
    /// <summary>
    /// Raised when the measurements grid focuses a row holding a measurement; group or empty rows
    /// raise nothing.
    /// </summary>
    public event EventHandler<QMeasurementEventArgs> MeasurementSelected;
    /// <summary>
    /// Raised by EndImageLoading only when fixed calibration is on and the image has its own ruler;
    /// a handler setting Cancel keeps that ruler and stores it as the new fixed one instead of
    /// applying the stored one.
    /// </summary>
    public event EventHandler<ApplyingFixedCalibrationEventArgs> ApplyingFixedCalibratioin;
    /// <summary>
    /// Raised with the rebuilt fixed ruler after its length and unit were copied to the active
    /// image, before ImageChanged.
    /// </summary>
    public event EventHandler<QMeasurementEventArgs> AppliedFixedCalibration;

    /// <summary>
    /// Like the other raisers here, invokes the event only when it has subscribers, so raising with
    /// no handlers does nothing.
    /// </summary>
    private void OnAppliedFixedCalibration(QMeasurementEventArgs e)
    {
      if (AppliedFixedCalibration != null)
        AppliedFixedCalibration(this, e);
    }

    private void OnApplyingFixedCalibratioin(ApplyingFixedCalibrationEventArgs e)
    {
      if (ApplyingFixedCalibratioin != null)
        ApplyingFixedCalibratioin(this, e);
    }

    private void OnMeasurementSelected(QMeasurementEventArgs e)
    {
      if (MeasurementSelected != null)
        MeasurementSelected(this, e);
    }

    protected void OnImageExportingWithoutMeasurements(EventArgs e)
    {
      if (ImageExportingWithoutMeasurements != null)
        ImageExportingWithoutMeasurements(this, e);
    }

    protected void OnImageExportingWithMeasurements(EventArgs e)
    {
      if (ImageExportingWithMeasurements != null)
        ImageExportingWithMeasurements(this, e);
    }

    protected void OnImageDeleting(DeleteImageEventsArgs e)
    {
      if (ImageDeleting != null)
        ImageDeleting(this, e);
    }

    /// <summary>
    /// Unlike the other raisers this also filters on the payload: an empty ImagePath is never
    /// announced.
    /// </summary>
    protected void OnImageAdding(AddImageEventsArgs e)
    {
      if (ImageAdding != null && !string.IsNullOrEmpty(e.ImagePath))
        ImageAdding(this, e);
    }

    protected void OnMeasurementUnitChanged(QMeasurementEventArgs e)
    {
      if (MeasurementUnitChanged != null)
        MeasurementUnitChanged(this, e);
    }

    protected void OnMeasurementRenamed(RenameMeasurementEventArgs e)
    {
      if (MeasurementRenamed != null)
        MeasurementRenamed(this, e);
    }

    protected void OnImageChanged(QImageEventArgs e)
    {
      if (ImageChanged != null)
        ImageChanged(this, e);
    }

    /// <summary>
    /// Does its work only when e.Image differs from the last announced image; m_ActiveImage is
    /// updated either way. The order matters: handlers first see the new image with PreviousImage
    /// set, then the measurements grid is rebound, then the stored fixed ruler is applied to the
    /// new image, and finally the new image's own ruler is written back at the calibration level.
    /// </summary>
    protected void OnActiveImageChanged(ActiveImageChangedEventArgs e)
    {
      if (e.Image != m_ActiveImage)
      {
        // Must be read before m_ActiveImage is overwritten below.
        e.PreviousImage = m_ActiveImage;

        if (ActiveImageChanged != null)
          ActiveImageChanged(this, e);

        // Binding null empties the measurements grid when no image is active.
        if (e.Image == null)
          MeasurementsGridView.GridControl.DataSource = null;
        else
          MeasurementsGridView.GridControl.DataSource = e.Image.Measurements;

        ApplyFixedCalibration();
        // When ActiveImageRuler yields null (no single ruler, or a child control holds focus) and
        // fixed calibration is on, SaveFixedCalibrationRuler clears IsSetRuler on the
        // calibration-level item instead.
        SaveFixedCalibrationRuler(ActiveImageRuler);
      }
      m_ActiveImage = e.Image;
    }

    /// <summary>
    /// Ignores e and always reports the current m_ActiveProjectItem, including null.
    /// </summary>
    protected void OnProjectItemsSelectionChanged(EventArgs e)
    {
      if (ProjectItemsSelectionChanged != null)
        ProjectItemsSelectionChanged(this, new QProjectItemEventArgs(m_ActiveProjectItem));
    }

    /// <summary>
    /// Explorer item used when CalibrationLevel is Application; it lives in Session.DefaultSession
    /// for the life of the control.
    /// </summary>
    private QProjectExplorerBaseItem m_ApplicationLevelItem = new QProjectExplorerBaseItem(Session.DefaultSession);

    public PatientExplorer()
    {
      // Must run first: every grid, column and child control used below is created here.
      InitializeComponent();

      Dock = DockStyle.Fill;

      // Fills both unit combo boxes before any row can open a unit editor.
      FillUnitComboboxes();

      // These three subscriptions form the selection cascade workspace to project to course to
      // images.
      workspaceControl1.ActiveWorkspaceChanged += workspaceControl1_ActiveWorkspaceChanged;
      projectControl1.ActiveProjectChanged += projectControl1_ActiveProjectChanged;
      projectItemControl1.ActiveProjectItemChanged += projectItemControl1_ActiveProjectItemChanged;

      // All three child controls share one pair of handlers, which lock the other two while one is
      // editing or adding.
      workspaceControl1.StartedEditOrAdd += projectExplorerItem_StartedEditOrAdd;
      workspaceControl1.FinishedEditOrAdd += projectExplorerItem_FinishedEditOrAdd;

      projectControl1.StartedEditOrAdd += projectExplorerItem_StartedEditOrAdd;
      projectControl1.FinishedEditOrAdd += projectExplorerItem_FinishedEditOrAdd;

      projectItemControl1.StartedEditOrAdd += projectExplorerItem_StartedEditOrAdd;
      projectItemControl1.FinishedEditOrAdd += projectExplorerItem_FinishedEditOrAdd;

      // A unit change in any tab re-announces the active image's unit through
      // projectExplorerItem_UnitChanged.
      workspaceControl1.UnitChanged += projectExplorerItem_UnitChanged;
      projectControl1.UnitChanged += projectExplorerItem_UnitChanged;
      projectItemControl1.UnitChanged += projectExplorerItem_UnitChanged;

      // Bindings added to the measurements grid control push values on each property change rather
      // than on validation.
      MeasurementsGridView.GridControl.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

      // Replaces designer captions with LanguageStrings values, then applies the numeric display
      // format.
      Globalise();
      FormatString();
    }

    /// <summary>
    /// Public so captions can be refreshed after the language changes; only a subset of captions is
    /// set here, the rest come from the designer.
    /// </summary>
    public void Globalise()
    {
      // Observations grid
      gridColumnName.Caption = LanguageStrings.Name;

      // Tabled controls
      WorkspaceLayoutControlGroup.Text = LanguageStrings.Workspace;
      ObjectLayoutControlGroup.Text = LanguageStrings.Object;
      CourseLayoutControlGroup.Text = LanguageStrings.Course;

      // Image grid
      DescriptionColumn.Caption = LanguageStrings.Description;

      DateGridColumn.Caption = LanguageStrings.Date;
    }

    public void FormatString()
    {
      // The precision digits are appended to "F0": if GetDecimalFormatString returned "2", the
      // format is "F02", fixed-point with two decimals.
      gridColumnLength.DisplayFormat.FormatString = "F0" + DatabaseSettings.GetDecimalFormatString();
      gridColumnArea.DisplayFormat.FormatString = "F0" + DatabaseSettings.GetDecimalFormatString();
      gridColumnAngle.DisplayFormat.FormatString = "F0" + DatabaseSettings.GetDecimalFormatString();
    }

    /// <summary>
    /// Raises ImageChanged with fixed calibration switched off, so while handlers react nothing
    /// re-applies the fixed ruler. Setting the flag back goes through the setter: it saves the
    /// workspace if the value changed, stores the active image's ruler and re-applies the fixed
    /// ruler.
    /// </summary>
    private void projectExplorerItem_UnitChanged(object sender, EventArgs e)
    {
      bool tempFixedCalibration = FixedCalibration;
      FixedCalibration = false;
      OnImageChanged(new QImageEventArgs(ActiveImage, QImageEventArgs.ImageUpdatedItem.Unit));
      FixedCalibration = tempFixedCalibration;
    }

    /// <summary>
    /// Only the sender stays enabled: editing in projectControl1 disables the workspace and course
    /// controls until FinishedEditOrAdd.
    /// </summary>
    private void projectExplorerItem_StartedEditOrAdd(object sender, EventArgs e)
    {
      projectItemControl1.Enabled = projectItemControl1 == sender;
      workspaceControl1.Enabled = workspaceControl1 == sender;
      projectControl1.Enabled = projectControl1 == sender;
    }

    /// <summary>
    /// Re-enables all three controls no matter which one finished.
    /// </summary>
    private void projectExplorerItem_FinishedEditOrAdd(object sender, EventArgs e)
    {
      projectItemControl1.Enabled = true;
      workspaceControl1.Enabled = true;
      projectControl1.Enabled = true;
    }

    /// <summary>
    /// A null workspace unbinds the project list; otherwise the workspace is activated before its
    /// projects are shown.
    /// </summary>
    private void workspaceControl1_ActiveWorkspaceChanged(object sender, QWorkspaceEventArgs e)
    {
      if (e.Workspace != null)
      {
        e.Workspace.SetActive();
        projectControl1.DataSource = e.Workspace.Projects;
      }
      else
      {
        projectControl1.DataSource = null;
      }
    }

    private void projectControl1_ActiveProjectChanged(object sender, QProjectEventArgs e)
    {
      ActiveProject = e.Project;
    }

    private void projectItemControl1_ActiveProjectItemChanged(object sender, QProjectItemEventArgs e)
    {
      ActiveProjectItem = e.ProjectItem;
    }

    public QProjectExplorerBaseItem ApplicationLevelItem
    {
      get { return m_ApplicationLevelItem; }
    }

    /// <summary>
    /// Stored on the active workspace; reads false when there is none. The setter writes and saves
    /// only on a real change, but always stores the current ruler and re-applies the fixed one.
    /// With no workspace both calls do nothing, because the getter then reads false.
    /// </summary>
    public bool FixedCalibration
    {
      get
      {
        if (ActiveWorkspace == null)
          return false;
        return ActiveWorkspace.FixedCalibrationEnabled;
      }
      set
      {
        if (ActiveWorkspace != null && ActiveWorkspace.FixedCalibrationEnabled != value)
        {
          ActiveWorkspace.FixedCalibrationEnabled = value;
          ActiveWorkspace.Save();
        }

        if (ActiveImageRuler != null)
        {
          SaveFixedCalibrationRuler(ActiveImageRuler);
        }

        ApplyFixedCalibration();
      }
    }

    /// <summary>
    /// Chooses which explorer item holds the fixed ruler; defaults to Workspace when none is
    /// active. After a change the active image's ruler is stored at the new level, then the ruler
    /// from that level is applied.
    /// </summary>
    public ProjectExplorerLevel CalibrationLevel
    {
      get
      {
        if (ActiveWorkspace == null)
          return ProjectExplorerLevel.Workspace;
        return ActiveWorkspace.CalibrationLevel;
      }
      set
      {
        if (ActiveWorkspace != null && ActiveWorkspace.CalibrationLevel != value)
        {
          ActiveWorkspace.CalibrationLevel = value;
          ActiveWorkspace.Save();
        }

        if (ActiveImageRuler != null)
        {
          SaveFixedCalibrationRuler(ActiveImageRuler);
        }

        ApplyFixedCalibration();
      }
    }

    public Control Explorer
    {
      get { return this; }
    }

    public Control MeasurementResults
    {
      get { return MeasurementsGridControl; }
    }

    private QProject m_ActiveProject;
    /// <summary>
    /// Rebinding the course list is the only side effect; ActiveProjectItem is not reset here.
    /// </summary>
    public QProject ActiveProject
    {
      get { return m_ActiveProject; }
      set
      {
        m_ActiveProject = value;
        projectItemControl1.DataSource = m_ActiveProject != null ? m_ActiveProject.ProjectItems : null;
      }
    }

    private QProjectItem m_ActiveProjectItem;
    /// <summary>
    /// Announces the selection first, then rebinds the images grid and re-focuses the course's
    /// stored active image.
    /// </summary>
    public QProjectItem ActiveProjectItem
    {
      get { return m_ActiveProjectItem; }
      set
      {
        m_ActiveProjectItem = value;
        OnProjectItemsSelectionChanged(EventArgs.Empty);

        if (m_ActiveProjectItem == null)
        {
          // Unbinding fires UxMeasurementList_DataSourceChanged, which announces a null active
          // image.
          UxImagesGrid.GridControl.DataSource = null;
        }
        else
        {
          // While binding, the grid moves focus; the flag stops UxImagesGrid_FocusedRowChanged
          // from treating that as a user pick and overwriting the course's stored ActiveImage.
          m_DisableImageLoading = true;
          UxImagesGrid.GridControl.DataSource = m_ActiveProjectItem.Images;
          m_DisableImageLoading = false;

          if (m_ActiveProjectItem.Images.Count > 0 && ActiveImage != null)
          {
            // Converts the image's list index to a grid row handle so sorting by date does not
            // focus the wrong row.
            UxImagesGrid.FocusedRowHandle = UxImagesGrid.GetRowHandle(m_ActiveProjectItem.Images.IndexOf(ActiveImage));
            OnActiveImageChanged(new ActiveImageChangedEventArgs(ActiveImage));
          }
        }
      }
    }

    /// <summary>
    /// Always read from the shared State; assigning through this property throws
    /// NotSupportedException.
    /// </summary>
    public QWorkspace ActiveWorkspace
    {
      get { return State.ActiveWorkspace; }
      set { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Kept on the active course item, so each course remembers its own active image; null without
    /// a course.
    /// </summary>
    public QImage ActiveImage
    {
      get
      {
        if (ActiveProjectItem != null)
        {
          return ActiveProjectItem.ActiveImage;
        }

        return null;
      }
      // Does nothing without a course. It saves the choice, copies the image's unit and factor
      // onto its ruler, and clears the measurement selection. It does not raise
      // ActiveImageChanged; the shown callers follow it with OnActiveImageChanged.
      protected set
      {
        if (ActiveProjectItem != null)
        {
          ActiveProjectItem.ActiveImage = value;
          ActiveProjectItem.Save();

          if (ActiveImageRuler != null)
          {
            ActiveImageRuler.Unit = ActiveImage.GetImageUnit();
            ActiveImageRuler.Length = ActiveImage.GetImageUnitFactor();
          }

          UnselectAllMeasurementsGridRowsExcept(-1);
        }
      }
    }

    /// <summary>
    /// Returns the active image's single Ruler measurement. It is null when a child control of this
    /// explorer is active, when no image or measurement list exists, or when Single throws on zero
    /// or several rulers; the exception is swallowed.
    /// </summary>
    public QMeasurement ActiveImageRuler
    {
      get
      {
        try
        {
          if (this.ActiveControl != null)
            return null;

          if (ActiveImage == null)
            return null;

          if (ActiveImage.Measurements != null)
          {
            return
              ActiveImage.Measurements.Single(
                delegate(QMeasurement m) { return m.MeasurementType == MeasurementType.Ruler; });
          }
        }
        catch { }

        return null;
      }
    }

    /// <summary>
    /// Selection is cleared first, so an unknown or duplicated name, which makes Single throw,
    /// leaves nothing selected. The measurement's list index is mapped to a row handle before the
    /// row is focused.
    /// </summary>
    public void SelectMeasurement(string measurementName)
    {
      UnselectAllMeasurementsGridRowsExcept(-1);

      if (ActiveProjectItem != null && ActiveProjectItem.ActiveImage != null)
      {
        try
        {
          QMeasurement measurement
            = ActiveProjectItem.ActiveImage.Measurements.Single(delegate(QMeasurement m)
                                                                  {
                                                                    return m.Name == measurementName;
                                                                  });

          int row = MeasurementsGridView.GetRowHandle(ActiveProjectItem.ActiveImage.Measurements.IndexOf(measurement));

          MeasurementsGridView.FocusedRowHandle = row;
          MeasurementsGridView.SelectRow(row);
        }
        catch { }
      }
    }

    /// <summary>
    /// Does nothing without an active image or when the grid reports printing unavailable.
    /// </summary>
    public void PrintResults()
    {
      if (ActiveImage == null)
        return;
      if (MeasurementsGridControl.IsPrintingAvailable)
        MeasurementsGridControl.ShowPrintPreview();
    }

    /// <summary>
    /// Figures of type Unknown are ignored. The measurement copies every figure property, including
    /// its point count, and is added to the active image. A ruler is also stored as the fixed ruler
    /// when fixed calibration is on.
    /// </summary>
    public void AddMeasurement(QFigure figure)
    {
      if (figure.FigureType != MeasurementType.Unknown)
      {
        QMeasurement measurement =
          new QMeasurement(figure.FigureType, ActiveProjectItem);

        measurement.Length = figure.Length;
        measurement.Area = figure.Area;
        measurement.Angle = figure.Angle;
        measurement.Name = figure.Name;
        measurement.Title = figure.Title;
        measurement.MeasurementType = figure.FigureType;
        measurement.FigurePointCount = figure.Points.Count;
        measurement.FigurePoints = figure.Points;
        measurement.Unit = figure.FigureUnit;
        measurement.FigureColor = figure.FigureColor;
        measurement.ResultBoxBackColor = figure.ResultBoxBackColor;
        measurement.ResultBoxFontColor = figure.ResultBoxFontColor;
        measurement.ResultBoxFontSize = figure.ResultBoxFontSize;
        measurement.ResultBoxFontName = figure.ResultBoxFontName;
        measurement.FigureLineWidth = figure.FigureLineWidth;

        ActiveImage.AddMeasurement(measurement);

        if (measurement.MeasurementType == MeasurementType.Ruler)
          SaveFixedCalibrationRuler(measurement);
      }
    }

    public void ExportMeasurementsToExcel(string filePath)
    {
      // TextExportMode.Text writes cells as displayed text, so the precision set in FormatString
      // carries into the file.
      XlsExportOptions options = new XlsExportOptions(TextExportMode.Text, false, true);
      MeasurementsGridView.ExportToXls(filePath, options);
    }

    public void AddImage(Byte[] imageData, string imageType)
    {
      m_ActiveProjectItem.AddImage(imageData, imageType, true);
    }

    /// <summary>
    /// The grid is refreshed before saving so the image column redraws the new data.
    /// </summary>
    public void SetCurrentImage(Byte[] imageData)
    {
      ActiveImage.Data = imageData;
      UxImagesGrid.GridControl.RefreshDataSource();
      ActiveImage.Save();
    }

    /// <summary>
    /// Sets the unit on the image and on each of its measurements, saving each. For an image with
    /// three measurements this raises three MeasurementUnitChanged events and then one
    /// ImageChanged.
    /// </summary>
    public void SetImageUnit(Unit unit)
    {
      if (ActiveImage != null)
      {
        ActiveImage.UnitValue = unit;
        ActiveImage.Save();

        foreach (QMeasurement measurement in ActiveImage.Measurements)
        {
          measurement.Unit = unit;
          measurement.Save();
          // As for a unit chosen in the grid, the measurement then takes its figure's values in that unit.
          OnMeasurementUnitChanged(new QMeasurementEventArgs(measurement));
        }

        OnImageChanged(new QImageEventArgs(ActiveImage, QImageEventArgs.ImageUpdatedItem.Unit));
      }
    }

    /// <summary>
    /// The calibration length is stored as the image's UnitFactor.
    /// </summary>
    public void SetImageCalibrationLength(double length)
    {
      if (ActiveImage != null)
      {
        ActiveImage.UnitFactor = length;
        ActiveImage.Save();

        OnImageChanged(new QImageEventArgs(ActiveImage, QImageEventArgs.ImageUpdatedItem.Unit));
      }
    }

    /// <summary>
    /// While UseParentUnit is true, UxImagesGrid_ShowingEditor blocks the unit and factor cells.
    /// </summary>
    public void SetUseSequenceCalibrationProperties(bool use)
    {
      if (ActiveImage != null)
      {
        ActiveImage.UseParentUnit = use;
        ActiveImage.Save();

        OnImageChanged(new QImageEventArgs(ActiveImage, QImageEventArgs.ImageUpdatedItem.Unit));
      }
    }

    /// <summary>
    /// Holds the flag between StartImageLoading and EndImageLoading, so the two calls must be
    /// paired in that order.
    /// </summary>
    bool m_temporaryFixedCalibrationValue;

    /// <summary>
    /// Switching off through the setter saves the workspace if it changed and keeps rulers from
    /// being stored or applied while images load.
    /// </summary>
    public void StartImageLoading()
    {
      m_temporaryFixedCalibrationValue = FixedCalibration;
      FixedCalibration = false;
    }

    public void EndImageLoading()
    {
      // The flag is put back and saved over the false written by StartImageLoading.
      ActiveWorkspace.FixedCalibrationEnabled = m_temporaryFixedCalibrationValue;
      // The flag was written directly, not through the setter, so no ruler is stored or applied
      // yet; ActiveWorkspace is dereferenced without a check.
      ActiveWorkspace.Save();
      if (FixedCalibration)
      {
        ApplyingFixedCalibrationEventArgs e = new ApplyingFixedCalibrationEventArgs();

        if (ActiveImageRuler != null)
        {
          OnApplyingFixedCalibratioin(e);
        }

        // e.Cancel stays false when the event was not raised, so an image without a ruler always
        // gets the fixed ruler applied.
        if (e.Cancel)
        {
          SaveFixedCalibrationRuler(ActiveImageRuler);
        }
        else
        {
          ApplyFixedCalibration();
        }
      }
    }

    /// <summary>
    /// The measurement is found by figure name. A missing or duplicated name, or a failing save, is
    /// rethrown as QuantifyException with the original as inner exception. Saving a ruler also
    /// re-stores it as the fixed ruler.
    /// </summary>
    public void SaveFigureChanges(QFigure figure)
    {
      try
      {
        QMeasurement measurement
          = ActiveImage.Measurements.Single(delegate(QMeasurement m) { return m.Name == figure.Name; });

        figure.CopyMembersToMeasurement(measurement);
        measurement.Save();

        if (measurement.MeasurementType == MeasurementType.Ruler)
          SaveFixedCalibrationRuler(measurement);
      }
      catch (Exception ex)
      {
        throw new QuantifyException("Can't save changes", ex);
      }
    }

    /// <summary>
    /// Uses FirstOrDefault, so an unknown name is a no-op. The measurement is removed from the
    /// image before it is deleted, and removing a ruler clears IsSetRuler at the calibration level
    /// when fixed calibration is on.
    /// </summary>
    public void RemoveMeasurement(QFigure figure)
    {
      QMeasurement measurement
        = ActiveImage.Measurements.FirstOrDefault(delegate(QMeasurement m) { return m.Name == figure.Name; });

      if (measurement == null)
        return;
      ActiveImage.Measurements.Remove(measurement);

      if (measurement.MeasurementType == MeasurementType.Ruler)
        SaveFixedCalibrationRuler(null);

      measurement.Delete();
    }

    public void SetImageWithResults(byte[] image)
    {
      if (ActiveImage != null)
        SetImageWithResults(image, ActiveImage);
    }

    /// <summary>
    /// Stores the rendered image with results separately from the image's own Data.
    /// </summary>
    public void SetImageWithResults(byte[] image, QImage qImage)
    {
      if (qImage == null)
        throw new ArgumentNullException("qImage");

      qImage.ImageWithResultsData = image;
      qImage.Save();
    }

    /// <summary>
    /// Returns an empty list when no course is active.
    /// </summary>
    public List<QChartReportItem> GetChartReportData()
    {
      List<QChartReportItem> chartReportData = new List<QChartReportItem>();

      if (ActiveProjectItem != null)
      {
        chartReportData = ActiveProjectItem.RepetitiveMeasurements;
      }

      return chartReportData;
    }

    /// <summary>
    /// Ignores an empty path or a missing course. If the images grid was unbound, reassigning
    /// ActiveProjectItem rebinds it and restores focus.
    /// </summary>
    public void AddImage(string fileName)
    {
      if (String.IsNullOrEmpty(fileName) || m_ActiveProjectItem == null)
        return;

      Cursor = Cursors.WaitCursor;
      m_ActiveProjectItem.AddImage(fileName, true);

      if (UxImagesGrid.GridControl.DataSource == null)
      {
        ActiveProjectItem = m_ActiveProjectItem;
      }
      Cursor = Cursors.Default;
    }

    public void RemoveActiveImage()
    {
      if (ActiveImage == null)
        throw new QuantifyException("Active image isn't set.", new Exception());
      // The removed image no longer refers to the course; that change is stored with it.
      QImage removedImage = ActiveImage;
      // Deleting the selected row removes the image from the bound course collection; both the
      // image and the course are then saved.
      UxImagesGrid.DeleteSelectedRows();
      removedImage.Save();
      ActiveProjectItem.Save();
      // The row that takes focus after deletion becomes the active image, or null if none is left,
      // and is announced.
      ActiveImage = UxImagesGrid.GetFocusedRow() as QImage;
      OnActiveImageChanged(new ActiveImageChangedEventArgs(ActiveImage));
    }

    /// <summary>
    /// True only while ActiveProjectItem rebinds the images grid.
    /// </summary>
    private bool m_DisableImageLoading;
    /// <summary>
    /// Last image passed through OnActiveImageChanged, used to suppress repeated announcements; it
    /// can differ from ActiveImage, which lives on the course.
    /// </summary>
    private QImage m_ActiveImage;

    /// <summary>
    /// The file is created or overwritten; any failure, including an I/O error or a null course,
    /// surfaces as QuantifyException with the cause inside.
    /// </summary>
    public void ExportSequenceToCsv(string filePath)
    {
      try
      {
        using (TextWriter writer = File.CreateText(filePath))
        {
          ExportSequenceToCsv(writer, ActiveProjectItem);
          writer.Flush();
          writer.Close();
        }
      }
      catch (System.Exception e)
      {
        throw new QuantifyException("Can't export sequence to csv file", e);
      }
    }

    public void ExportProjectToCsv(string filePath)
    {
      try
      {
        using (TextWriter writer = File.CreateText(filePath))
        {
          ExportProjectToCsv(writer, ActiveProject);
          writer.Flush();
          writer.Close();
        }
      }
      catch (System.Exception e)
      {
        throw new QuantifyException("Can't export project to csv file", e);
      }
    }

    public void ExportWorkspaceToCsv(string filePath)
    {
      try
      {
        using (TextWriter writer = File.CreateText(filePath))
        {
          ExportWorkspaceToCsv(writer, ActiveWorkspace);
          writer.Flush();
          writer.Close();
        }
      }
      catch (System.Exception e)
      {
        throw new QuantifyException("Can't export workspace to csv file", e);
      }
    }

    private QProjectExplorerBaseItem GetCalibrationLevelExplorerItem()
    {
      return GetProjectExplorerItem(CalibrationLevel);
    }

    /// <summary>
    /// Items can be null when nothing is active at that level, for example Course before any course
    /// is chosen; an undefined level throws ArgumentOutOfRangeException.
    /// </summary>
    private QProjectExplorerBaseItem GetProjectExplorerItem(ProjectExplorerLevel level)
    {
      switch (level)
      {
        case ProjectExplorerLevel.Application:
          return m_ApplicationLevelItem;

        case ProjectExplorerLevel.Workspace:
          return ActiveWorkspace;

        case ProjectExplorerLevel.Object:
          return ActiveProject;

        case ProjectExplorerLevel.Course:
          return ActiveProjectItem;
      }

      throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Acts only under fixed calibration. The argument is only tested for null: a non-null value
    /// makes SaveCurrentRulerAsFixedCalibration look up the image's ruler itself, while null clears
    /// IsSetRuler on the level item without saving it here.
    /// </summary>
    private void SaveFixedCalibrationRuler(QMeasurement ruler)
    {
      if (FixedCalibration)
      {

        if (ruler != null)
        {
          SaveCurrentRulerAsFixedCalibration(CalibrationLevel);
        }
        else
        {
          if (ActiveImage != null)
          {
            QProjectExplorerBaseItem item = GetCalibrationLevelExplorerItem();

            if (item != null)
              item.IsSetRuler = false;
          }
        }
      }
    }

    /// <summary>
    /// True only when the level item's factor and unit equal the image's exactly and the image's
    /// single ruler has the same end points in either order; fixed (10,20)-(110,20) matches current
    /// (110,20)-(10,20). Any exception, such as no ruler or fewer than two points, yields false.
    /// The only caller has already obtained a fixed ruler, so the level item is non-null here.
    /// </summary>
    private bool IsFixedCalibrationAlreadyApplied(QMeasurement fixedRuler)
    {
      QProjectExplorerBaseItem item = GetCalibrationLevelExplorerItem();

      if (item.UnitFactor != ActiveImage.GetImageUnitFactor())
        return false;

      if (item.UnitValue != ActiveImage.GetImageUnit())
        return false;

      try
      {
        QMeasurement currentRuler = ActiveImage.Measurements.Single(
          delegate(QMeasurement m) {
            return m.MeasurementType == MeasurementType.Ruler; });

        if ((fixedRuler.MeasurementType != MeasurementType.Ruler) ||
          (currentRuler.MeasurementType != MeasurementType.Ruler))
          return false;

        if (IsEquals(fixedRuler.FigurePoints[0], currentRuler.FigurePoints[0]) &&
          IsEquals(fixedRuler.FigurePoints[1], currentRuler.FigurePoints[1]) ||
          IsEquals(fixedRuler.FigurePoints[1], currentRuler.FigurePoints[0]) &&
          IsEquals(fixedRuler.FigurePoints[0], currentRuler.FigurePoints[1]))
          return true;

        return false;
      }
      catch
      {
      }

      return false;
    }

    /// <summary>
    /// Applies only with the flag on, an active image and a stored ruler, and skips images that
    /// already match it.
    /// </summary>
    private void ApplyFixedCalibration()
    {
      QMeasurement fixedRuler = GetFixedCalibrationRuler();

      if (FixedCalibration && ActiveImage != null && fixedRuler != null)
      {
        if (IsFixedCalibrationAlreadyApplied(fixedRuler))
          return;

        // While the flag is false, any nested ApplyFixedCalibration or SaveFixedCalibrationRuler
        // triggered by the events below returns without acting; the flag is set back afterwards
        // without saving.
        ActiveWorkspace.FixedCalibrationEnabled = false;

        // The fixed ruler's Length is the calibration length, so it becomes the image's
        // UnitFactor.
        ActiveImage.UnitFactor = fixedRuler.Length;
        ActiveImage.UnitValue = fixedRuler.Unit;

        OnAppliedFixedCalibration(new QMeasurementEventArgs(fixedRuler));

        OnImageChanged(new QImageEventArgs(ActiveImage, QImageEventArgs.ImageUpdatedItem.Unit));

        ActiveWorkspace.FixedCalibrationEnabled = true;
      }
    }

    /// <summary>
    /// Builds a new, unsaved ruler named "Ruler" from the level item, scaling its stored fractions
    /// by the active image's pixel size. On an 800×600 image, FirstXFactor 0.25 and FirstYFactor
    /// 0.5 give the point (200, 300). Returns null when there is no item, no stored ruler or no
    /// image. The image data is decoded on every call.
    /// </summary>
    public QMeasurement GetFixedCalibrationRuler()
    {
      QProjectExplorerBaseItem item = GetCalibrationLevelExplorerItem();

      if (item == null)
        return null;

      if (item.IsSetRuler)
      {
        if (ActiveImage == null)
          return null;

        QMeasurement measurement = null;

        using (MemoryStream stream = new MemoryStream(ActiveImage.Data))
        {
          Image image = Image.FromStream(stream);

          measurement = new QMeasurement(Session.DefaultSession);

          measurement.MeasurementType = MeasurementType.Ruler;
          measurement.Name = "Ruler";

          measurement.FigureLineWidth = item.RulerWidth;
          measurement.FigureColor = item.RulerColor;

          measurement.Length = item.UnitFactor;
          measurement.Unit = item.UnitValue;

          Point first = new Point((int)Math.Round(item.FirstXFactor * image.Width),
            (int)Math.Round(item.FirstYFactor * image.Height));
          Point second = new Point((int)Math.Round(item.SecondXFactor * image.Width),
            (int)Math.Round(item.SecondYFactor * image.Height));

          measurement.FigurePoints
            = new List<Point>(new Point[] { first, second });

          image.Dispose();
        }

        return measurement;
      }

      return null;
    }

    /// <summary>
    /// Does nothing when the image has no ruler or several. End points are stored as fractions of
    /// image width and height, so the ruler fits images of other sizes.
    /// </summary>
    private void SaveCurrentRulerAsFixedCalibration(ProjectExplorerLevel level)
    {
      if (ActiveImage == null)
        return;

      QMeasurement ruler = null;

      try
      {
        ruler = ActiveImage.Measurements.Single(delegate(QMeasurement m) { return m.MeasurementType == MeasurementType.Ruler; });
      }
      catch
      {
        // Unable to find calibration measurement
        return;
      }

      using (MemoryStream stream = new MemoryStream(ActiveImage.Data))
      {
        Image image = Image.FromStream(stream);

        QProjectExplorerBaseItem item = GetCalibrationLevelExplorerItem();
        item.IsSetRuler = true;

        item.UnitValue = ruler.Unit;
        item.UnitFactor = ruler.Length;

        item.RulerColor = ruler.FigureColor;
        item.RulerWidth = ruler.FigureLineWidth;

        List<Point> points = ruler.FigurePoints.ToList();

        int x1 = points[0].X;
        int y1 = points[0].Y;
        int dy = points[1].Y - points[0].Y;
        int dx = points[1].X - points[0].X;

        System.Diagnostics.Debug.WriteLine("{0},{1} : {2},{3}", x1, y1, dy, dx);

        item.FirstXFactor = (double)x1 / image.Width;
        item.FirstYFactor = (double)y1 / image.Height;

        // The second point is stored as the first fraction plus the delta fraction. On 800×600
        // with points (200,300) and (600,300): first (0.25, 0.5), dx 400, dy 0, so second (0.75,
        // 0.5), which maps back to (600, 300).
        item.SecondXFactor = (double)dx / image.Width + item.FirstXFactor;
        item.SecondYFactor = (double)dy / image.Height + item.FirstYFactor;

        item.Save();

        image.Dispose();
      }
    }

    /// <summary>
    /// Exact match: both coordinate differences must be zero.
    /// </summary>
    private static bool IsEquals(Point p1, Point p2)
    {
      return (Math.Abs(p1.X - p2.X) == 0 &&
         Math.Abs(p1.Y - p2.Y) == 0);
    }

    /// <summary>
    /// Writes a header row with name, description and comment, each followed by a comma. Then each
    /// image gets a row with its label, date and unit. A caption row follows only when the image
    /// has measurements, then one title,length,area row per measurement.
    /// </summary>
    private void ExportSequenceToCsv(TextWriter writer, QProjectItem sequence)
    {
      // Forces a '.' decimal separator whatever the user's culture, so 12.5 is written as
      // "12.5000" with the F04 format below.
      var culture = new System.Globalization.CultureInfo("en-us");
      culture.NumberFormat.NumberDecimalSeparator = ".";

      writer.Write(LanguageStrings.CsvSequenceName);
      writer.Write(",");
      writer.Write(sequence.Name);
      writer.Write(",");
      writer.Write(LanguageStrings.CsvSequenceDescription);
      writer.Write(",");
      writer.Write(sequence.Description);
      writer.Write(",");

      writer.Write(LanguageStrings.CsvSequenceComment);
      writer.Write(",");
      writer.Write(sequence.Comment);
      writer.Write(",");

      foreach (QImage image in sequence.Images)
      {
        writer.WriteLine();
        writer.Write(LanguageStrings.CsvImage);
        writer.Write(",");

        writer.Write(
          image.UserDate != null
            ? image.UserDate.Value.ToString("dd.MM.yyyy HH.mm")
            : string.Empty);

        writer.Write(",");
        writer.Write(image.UnitValue.ToString());
        writer.WriteLine();

        if (image.Measurements.Count > 0)
        {
          writer.Write(LanguageStrings.CsvNameCaption);
          writer.Write(",");
          writer.Write(LanguageStrings.CsvLengthCaption);
          writer.Write(",");
          writer.Write(LanguageStrings.CsvAreaCaption);
        }

        foreach (QMeasurement measurement in image.Measurements)
        {
          writer.WriteLine();
          writer.Write(measurement.Title);
          writer.Write(",");
          writer.Write(measurement.Length.ToString("F04", culture));
          writer.Write(",");
          writer.Write(measurement.Area.ToString("F04", culture));
        }
      }
    }

    /// <summary>
    /// Each course starts on a new line after the project header and is written by
    /// ExportSequenceToCsv.
    /// </summary>
    private void ExportProjectToCsv(TextWriter writer, QProject project)
    {
      writer.Write(LanguageStrings.CsvProjectName);
      writer.Write(",");
      writer.Write(project.Name);
      writer.Write(",");
      writer.Write(LanguageStrings.CsvProjectDescription);
      writer.Write(",");
      writer.Write(project.Description);
      writer.Write(",");

      foreach (QProjectItem sequence in project.ProjectItems)
      {
        writer.WriteLine();
        ExportSequenceToCsv(writer, sequence);
      }
    }

    /// <summary>
    /// Each project starts on a new line after the workspace header and is written by
    /// ExportProjectToCsv.
    /// </summary>
    private void ExportWorkspaceToCsv(TextWriter writer, QWorkspace workspace)
    {
      writer.Write(LanguageStrings.CsvWorkspaceName);
      writer.Write(",");
      writer.Write(workspace.Name);
      writer.Write(",");
      writer.Write(LanguageStrings.CsvWorkspaceDescription);
      writer.Write(",");
      writer.Write(workspace.Description);
      writer.Write(",");

      foreach (QProject project in workspace.Projects)
      {
        writer.WriteLine();
        ExportProjectToCsv(writer, project);
      }
    }

    /// <summary>
    /// Begin/EndSelection batch the unselects into one selection change. Callers pass -1 to leave
    /// no row selected, or the focused handle to keep only that row.
    /// </summary>
    private void UnselectAllMeasurementsGridRowsExcept(int exceptRow)
    {
      MeasurementsGridView.BeginSelection();
      foreach (int i in MeasurementsGridView.GetSelectedRows())
      {
        if (i != exceptRow)
          MeasurementsGridView.UnselectRow(i);
      }
      MeasurementsGridView.EndSelection();
    }

    /// <summary>
    /// Assigns the field directly, bypassing the ActiveProject setter, so the course list is not
    /// rebound; with zero projects the current project is kept.
    /// </summary>
    private void LoadFormElements()
    {
      if (State.ActiveWorkspace.Projects.Count == 0) return;

      m_ActiveProject = State.ActiveWorkspace.Projects[0];
    }
    private void ReloadForm()
    {
      LoadFormElements();
    }

    /// <summary>
    /// Adds each Unit enum name as a string, in declaration order, to both the measurement and
    /// image unit editors.
    /// </summary>
    private void FillUnitComboboxes()
    {
      var units = Enum.GetNames(typeof(Unit));

      foreach (var unit in units)
      {
        MeasurementsUnitComboBox.Items.Add(unit);
        ImageUnitComboBox.Items.Add(unit);
      }
    }

    /// <summary>
    /// Re-runs LoadFormElements whenever State reports a new workspace. All workspaces in the
    /// default session are loaded and the first is selected, so at least one must exist or First
    /// throws. The status bar is hidden.
    /// </summary>
    private void PatientExplorer_Load(object sender, EventArgs e)
    {
      LoadFormElements();
      State.ActiveWorkspaceChanged += Reset;

      XPCollection<QWorkspace> workspaces = new XPCollection<QWorkspace>(Session.DefaultSession);

      workspaces.Load();
      workspaceControl1.DataSource = workspaces;
      workspaceControl1.CurrentItem = workspaces.First();
      bar3.Visible = false;
    }
    private void Reset(object sender, EventArgs e)
    {
      ReloadForm();
    }

    /// <summary>
    /// The focused row's image, or null for a non-data row, is stored on the course and then
    /// announced.
    /// </summary>
    private void UxImagesGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      if (m_DisableImageLoading)
        return;
      QImage activeImage = UxImagesGrid.GetRow(e.FocusedRowHandle) as QImage;
      ActiveImage = activeImage;
      OnActiveImageChanged(new ActiveImageChangedEventArgs(activeImage));
    }
    /// <summary>
    /// Fires when the images grid's source changes; with no course or an empty course it announces
    /// a null image, which clears the measurements grid.
    /// </summary>
    private void UxMeasurementList_DataSourceChanged(object sender, EventArgs e)
    {
      if (ActiveProjectItem == null || ActiveProjectItem.Images.Count == 0)
        OnActiveImageChanged(new ActiveImageChangedEventArgs(null));
    }

    /// <summary>
    /// Ruler rows cannot be edited in any column, so their name and unit stay as set by
    /// calibration.
    /// </summary>
    private void MeasurementsGridView_ShowingEditor(object sender, CancelEventArgs e)
    {
      QMeasurement measurement = MeasurementsGridView.GetFocusedRow() as QMeasurement;

      if (measurement != null && measurement.MeasurementType == MeasurementType.Ruler)
        e.Cancel = true;
    }

    /// <summary>
    /// Image descriptions over 50 characters are rejected in UxImagesGrid_ValidatingEditor.
    /// </summary>
    private const int MaximumImageDescriptionLength = 50;
    /// <summary>
    /// Figure names over 15 characters are rejected in the Title validation.
    /// </summary>
    private const int MaximumFigureNameLength = 15;

    /// <summary>
    /// A Title edit renames one figure across the course: it collects every measurement on the
    /// course's images that has the edited row's current name. The new name must be non-empty, at
    /// most 15 characters, not "Ruler", and unused on any of those images. Renaming "A" to "B"
    /// fails if one image already has a "B". On success all are renamed and saved during
    /// validation, before the grid writes the cell.
    /// </summary>
    private void MeasurementsGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
      // All soft validations must handle in MeasurementsGridView_HiddenEditor event!

      switch (MeasurementsGridView.FocusedColumn.FieldName)
      {
        case "Title":
          {
            // Validate figure name
            QMeasurement m = MeasurementsGridView.GetFocusedRow() as QMeasurement;

            List<QMeasurement> measurements = new List<QMeasurement>();

            foreach (QImage image in ActiveProjectItem.Images)
            {
              foreach (QMeasurement measurement in image.Measurements)
              {
                if (measurement.Name == m.Name)
                {
                  measurements.Add(measurement);
                }
              }
            }


            if (m == null)
              return;

            string figureName = e.Value.ToString();

            if (String.IsNullOrEmpty(figureName))
            {
              e.Valid = false;
              e.ErrorText = LanguageStrings.Validate_EmptyName;
              return;
            }

            if (figureName.Length > MaximumFigureNameLength)
            {
              e.Valid = false;
              e.ErrorText = LanguageStrings.Validate_MaxSymbols;
              return;
            }

            if (figureName == "Ruler")
            {
              e.Valid = false;
              e.ErrorText = LanguageStrings.Validate_EquaslRulerName;
              return;
            }

            bool nameTaken = false;

            foreach (QMeasurement measurement in measurements)
            {
              // A name equal to the measurement's own passes, so keeping the same name is accepted
              // and still raises MeasurementRenamed.
              if (measurement.Image.Measurements.Count(delegate(QMeasurement fig) { return fig.Name == figureName; }) > 0
                && measurement.Name != figureName)
              {
                nameTaken = true;
                break;
              }
            }

            if (nameTaken)
            {
              e.Valid = false;
              e.ErrorText = LanguageStrings.Validate_UniqueName;
              return;
            }

            {
              string oldName = m.Name;

              foreach (QMeasurement measurement in measurements)
              {
                measurement.Name = figureName;
                measurement.Save();
              }

              OnMeasurementRenamed(new RenameMeasurementEventArgs(m, oldName));
            }
          }
          break;

        // Unit needs no check here; its change is reported in MeasurementsGridView_HiddenEditor.
        case "Unit":
          break;
      }
    }
    /// <summary>
    /// Invalid values are dropped silently instead of showing the grid's error dialog.
    /// </summary>
    private void MeasurementsGridView_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
    {
      e.ExceptionMode = ExceptionMode.Ignore;
    }
    /// <summary>
    /// Reports the unit change once the editor closes, after the new value has been written to the
    /// row.
    /// </summary>
    private void MeasurementsGridView_HiddenEditor(object sender, EventArgs e)
    {
      if (MeasurementsGridView.FocusedColumn.FieldName == "Unit")
      {
        QMeasurement measurement = MeasurementsGridView.GetFocusedRow() as QMeasurement;
        OnMeasurementUnitChanged(new QMeasurementEventArgs(measurement));
      }
    }
    /// <summary>
    /// Maps the edited column to the ImageChanged kind: the unit, factor and parent-unit fields
    /// report Unit, the date field reports UserDate, and others raise nothing.
    /// </summary>
    private void UxImagesGrid_HiddenEditor(object sender, EventArgs e)
    {
      switch (UxImagesGrid.FocusedColumn.FieldName)
      {
        case "UnitValue":
        case "UnitFactor":
        case "UseParentUnit":

          OnImageChanged(new QImageEventArgs(ActiveImage, QImageEventArgs.ImageUpdatedItem.Unit));
          break;

        case "UserDate":

          OnImageChanged(new QImageEventArgs(ActiveImage, QImageEventArgs.ImageUpdatedItem.UserDate));
          break;
      }
    }

    /// <summary>
    /// The unit and factor cells are locked while the image takes its unit from the parent level.
    /// </summary>
    private void UxImagesGrid_ShowingEditor(object sender, CancelEventArgs e)
    {
      if (UxImagesGrid.FocusedColumn.FieldName == "UnitFactor" ||
        UxImagesGrid.FocusedColumn.FieldName == "UnitValue")
      {
        QImage image = UxImagesGrid.GetFocusedRow() as QImage;

        if (image == null)
          return;

        e.Cancel = image.UseParentUnit;
      }
    }

    /// <summary>
    /// Validating and hiding the editor as soon as a unit is picked commits the value and fires
    /// HiddenEditor, without the user having to leave the cell.
    /// </summary>
    private void MeasurementsUnitComboBox_EditValueChanged(object sender, EventArgs e)
    {
      MeasurementsGridView.ActiveEditor.DoValidate();
      MeasurementsGridView.ActiveEditor.Hide();
    }

    /// <summary>
    /// Keeps only the focused row selected and announces its measurement.
    /// </summary>
    private void MeasurementsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      UnselectAllMeasurementsGridRowsExcept(e.FocusedRowHandle);

      QMeasurement measurement = MeasurementsGridView.GetRow(e.FocusedRowHandle) as QMeasurement;

      if (measurement != null)
        OnMeasurementSelected(new QMeasurementEventArgs(measurement));
    }

    /// <summary>
    /// Collapses any multi-row selection back to the focused row.
    /// </summary>
    private void MeasurementsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
      UnselectAllMeasurementsGridRowsExcept(MeasurementsGridView.FocusedRowHandle);
    }

    #region Validate ImageGrid

    /// <summary>
    /// Only Description is checked; null is accepted, and text over 50 characters is rejected with
    /// an error message.
    /// </summary>
    private void UxImagesGrid_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
      switch (UxImagesGrid.FocusedColumn.FieldName)
      {
        case "Description":
          if (e.Value != null)
          {
            if (e.Value.ToString().Length > MaximumImageDescriptionLength)
            {
              // return error value
              e.Valid = false;
              e.ErrorText = LanguageStrings.ImageDescriptionValidate_MaxSymbols;
            }
          }
          break;
      }
    }

    #endregion Validate ImageGrid

    private void UxImagesGrid_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
    {
      // Ignore all errors. We returned all value in original state. Take a look ValidatingEditor: UxImagesGrid_ValidatingEditor
      e.ExceptionMode = ExceptionMode.Ignore;
    }

    #region Grid Popup menu

    /// <summary>
    /// Only row menus are changed: the default items are cleared and replaced by a delete entry and
    /// an export submenu with two entries, each tagged with the clicked row handle.
    /// </summary>
    private void UxImagesGrid_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      // Check the popup menu type
      GridView view = sender as GridView;

      if (e.MenuType == GridMenuType.Row)
      {
        int rowHandle = e.HitInfo.RowHandle;
        e.Menu.Items.Clear();

        DevExpress.Utils.Menu.DXMenuItem deleteItem = new DevExpress.Utils.Menu.DXMenuItem(LanguageStrings.RemoveImage, OnDeleteMenuItemClick);
        deleteItem.Tag = rowHandle;
        e.Menu.Items.Add(deleteItem);

        DevExpress.Utils.Menu.DXSubMenuItem exportItem = new DevExpress.Utils.Menu.DXSubMenuItem(LanguageStrings.ExportImage);

        DevExpress.Utils.Menu.DXMenuItem withoutMeasurements = new DevExpress.Utils.Menu.DXMenuItem(LanguageStrings.SaveAs, OnExportWithoutMeasurementsMenuItemClick);
        withoutMeasurements.Tag = rowHandle;
        exportItem.Items.Add(withoutMeasurements);

        DevExpress.Utils.Menu.DXMenuItem withMeasurements = new DevExpress.Utils.Menu.DXMenuItem(LanguageStrings.BurnedImage, OnExportWithMeasurementsMenuItemClick);
        withMeasurements.Tag = rowHandle;
        exportItem.Items.Add(withMeasurements);

        e.Menu.Items.Add(exportItem);

      }
    }
    /// <summary>
    /// Raises ImageDeleting with empty args; the item's Tag is not read.
    /// </summary>
    private void OnDeleteMenuItemClick(object sender, EventArgs e)
    {
      // Check the menu event source
      DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;

      OnImageDeleting(new DeleteImageEventsArgs());
    }

    /// <summary>
    /// Raises ImageExportingWithoutMeasurements; the host decides which image to export.
    /// </summary>
    private void OnExportWithoutMeasurementsMenuItemClick(object sender, EventArgs e)
    {
      // Check the menu event source
      DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;

      OnImageExportingWithoutMeasurements(new EventArgs());
    }
    /// <summary>
    /// Raises ImageExportingWithMeasurements, the burned-in export, with empty args.
    /// </summary>
    private void OnExportWithMeasurementsMenuItemClick(object sender, EventArgs e)
    {
      // Check the menu event source
      DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;

      OnImageExportingWithMeasurements(new EventArgs());
    }
    #endregion Grid Popup menu


  }
}
