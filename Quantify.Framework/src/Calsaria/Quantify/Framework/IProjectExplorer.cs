using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quantify.Framework.Domain;
using Quantify.Framework.DelegatesAndArguments;
using Quantify.Framework.Structures;
using QImage = Quantify.Framework.Domain.QImage;

namespace Calsaria.Quantify.Framework
{
    /// <summary>
    /// Базавый интерфейс Explorer'a для всех версий программы
    /// </summary>
    public interface IProjectExplorer
    {
        event EventHandler<EventArgs> ImageExportingWithoutMeasurements;
        event EventHandler<EventArgs> ImageExportingWithMeasurements;
        event EventHandler<DeleteImageEventsArgs> ImageDeleting;
        event EventHandler<AddImageEventsArgs> ImageAdding;
        /// <summary>
        /// IDrawingBoard.ImageChanged has the same name but uses ImageEventArgs. A class
        /// implementing both interfaces must implement at least one of the two events explicitly.
        /// </summary>
        event EventHandler<QImageEventArgs> ImageChanged;
        event EventHandler<ActiveImageChangedEventArgs> ActiveImageChanged;
        event EventHandler<QProjectItemEventArgs> ProjectItemsSelectionChanged;
        event EventHandler<RenameMeasurementEventArgs> MeasurementRenamed;
        event EventHandler<QMeasurementEventArgs> MeasurementUnitChanged;
        event EventHandler<QMeasurementEventArgs> MeasurementSelected;
        /// <summary>
        /// The name is spelled as declared, and subscribers must use it exactly. It has its own
        /// argument type, whereas AppliedFixedCalibration carries a QMeasurementEventArgs.
        /// </summary>
        event EventHandler<ApplyingFixedCalibrationEventArgs> ApplyingFixedCalibratioin;
        event EventHandler<QMeasurementEventArgs> AppliedFixedCalibration;

        QProjectExplorerBaseItem ApplicationLevelItem { get; }

        /// <summary>
        /// Read together with GetFixedCalibrationRuler, which supplies the ruler used when this
        /// flag is set.
        /// </summary>
        bool FixedCalibration { get; set; }

        /// <summary>
        /// Линейка активного кадра
        /// </summary>
        QMeasurement ActiveImageRuler { get; }

        /// <summary>
        /// Дерево : уровень на котором лежит Калибровка
        /// </summary>
        ProjectExplorerLevel CalibrationLevel { get; set; }

        /// <summary>
        /// Компонент дерева измерений
        /// </summary>
        Control Explorer { get; }

        /// <summary>
        /// Компонет для отображения результатов
        /// </summary>
        Control MeasurementResults { get; }

        /// <summary>
        /// Активный проект Explorer'а
        /// </summary>
        QProject ActiveProject { get; set; }

        /// <summary>
        /// Выделенный элемент в Explorer'е ( Измерение, Курс)
        /// </summary>		
        QProjectItem ActiveProjectItem { get; set; }

        /// <summary>
        /// Активное рабочее пространство Explorer'а
        /// </summary>		
        QWorkspace ActiveWorkspace { get; set; }
        
        /// <summary>
        /// Получить линейку для фиксированной калибровки
        /// </summary>
        /// <returns>Линейку</returns>
        QMeasurement GetFixedCalibrationRuler();

        /// <summary>
        /// Выделение графика в дереве измерений
        /// </summary>
        /// <param name="measurementName">Имя графика</param>		
        void SelectMeasurement(string measurementName);

        void PrintResults();

        /// <summary>
        /// Добывление графика в дерево измерений активного рабочего пространства
        /// </summary>
        /// <param name="figure">График для добавления</param>
        void AddMeasurement(QFigure figure);

        /// <summary>
        /// Экспортирование всех графиков в текущем проекте в Excel файл
        /// </summary>
        /// <param name="filePath">Путь к файлу</param>
        void ExportMeasurementsToExcel(string filePath);
        
        
        QImage ActiveImage { get; }

        /// <summary>
        /// Добавление кадра
        /// </summary>
        /// <param name="imageData">Массив с данными об изображении</param>
        void AddImage(byte[] imageData, string imageType);
        /// <summary>
        /// Overload taking a file name instead of raw bytes. The byte overload also needs an
        /// explicit image type.
        /// </summary>
        void AddImage(string fileName);

        /// <summary>
        /// Unlike AddImage, this takes no image type string.
        /// </summary>
        void SetCurrentImage(byte[] imageData);

        /// <summary>
        /// Метод задаения единиц изменерения активного кадра
        /// </summary>		
        void SetImageUnit(Unit unit);

        /// <summary>
        /// Метод задаения калибровочной длинны активного кадра
        /// </summary>		
        void SetImageCalibrationLength(double length);

        void SetUseSequenceCalibrationProperties(bool use);

        /// <summary>
        /// Метод обработки когда началась загрузка кадров
        /// </summary>
        void StartImageLoading();

        /// <summary>
        /// Метод обработки когда загрузка кадров закончилась
        /// </summary>
        void EndImageLoading();

        /// <summary>
        /// Перезапись значений измерения после изменения
        /// </summary>
        /// <param name="figure">Измерение</param>
        void SaveFigureChanges(QFigure figure);

        /// <summary>
        /// Удаление измерения из дерева измерений
        /// </summary>
        /// <param name="figure">Измерение</param>
        void RemoveMeasurement(QFigure figure);

        /// <summary>
        /// Метод для удаления данных загруженного кадра.
        /// </summary>
        void RemoveActiveImage();

        void ExportSequenceToCsv(string filePath);

        /// <summary>
        /// Экспортирование графиков всего проекта в CSV файл
        /// </summary>
        /// <param name="filePath">Путь к файлу</param>
        void ExportProjectToCsv(string filePath);

        /// <summary>
        /// Экспортирование графиков рабочего пространства в CSV файл
        /// </summary>
        /// <param name="filePath">Путь к файлу</param>
        void ExportWorkspaceToCsv(string filePath);

        /// <summary>
        /// Установить изображение с результатами для кадра
        /// </summary>
        /// <param name="image">Изображениеы</param>
        void SetImageWithResults(byte[] image);
        /// <summary>
        /// The one-argument overload names no image. This overload targets the QImage passed in.
        /// </summary>
        void SetImageWithResults(byte[] image, QImage qImage);
        List<QChartReportItem> GetChartReportData();
    }
}
