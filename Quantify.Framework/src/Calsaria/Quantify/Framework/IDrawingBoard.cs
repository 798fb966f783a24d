using System.Collections.Generic;
using System.Windows.Forms;
using Quantify.Framework.Structures;
using System;
using System.Drawing;
using Quantify.Framework.DelegatesAndArguments;
using RenviTra.IEvolution;
using Quantify.Common.Enums;

namespace Calsaria.Quantify.Framework
{
    /// <summary>
    /// Базавый интерфейс доски рисования для всех версий программы
    /// </summary>
    public interface IDrawingBoard
    {
        void SetVideoMode(bool enabled);
        void StartVideoRecord();
        void StartVideoShow();
        void StopVideoShow();
        void StopVideoRecord();
        void PauseVideo();
        void PlayVideo();
        void SetVideoPosition(int position);
        int GetVideoPosition();
        void OpenVideo();
        void Initialize();
        void InitializeAnnotations();

        #region Interface

        /// <summary>
        /// Read-only here. SetDrawingMode is the only member of this interface that changes the
        /// mode.
        /// </summary>
        DrawingBoardMode DrawingBoardMode { get; }
        /// <summary>
        /// Read-only. SetCurrentDrawingBordeState takes no arguments, so the implementation works
        /// out the new state itself.
        /// </summary>
        DrawingBoardState CurrentDrawingBoardState { get; }
        /// <summary>
        /// Write-only: callers cannot read the value back through this interface.
        /// </summary>
        double MaxSize { set; }
        /// <summary>
        /// Словарь сокращений единиц измерения
        /// </summary>
        Dictionary<Unit, string> ShortFormOfUnits { set; }
        
        /// <summary>
        /// Строка формата для отображения результатов измерений
        /// </summary>
        string MeasurementsFormat { set; }
        
        int Tolerance { get; set; }
        /// <summary>
        /// Carries no unit of its own. Read it together with CalibrationUnit, which is a separate
        /// property.
        /// </summary>
        double CalibrationLenght { get; set; }
        Unit CalibrationUnit { get; set; }
        
        /// <summary>
        /// Максимальное количество точек в графчиеском примитиве
        /// </summary>
        int MaxPoints { get; set; }

        /// <summary>
        /// Последний графический примитив
        /// </summary>
        QFigure ActiveFigure { get; }
        bool ResultBoxVisible { get; set; }
        bool ShowGrid { get; set; }
        /// <summary>
        /// Компонент для графических изображений
        /// </summary>
        Control DrawingBoardComponent { get; set; }

        /// <summary>
        /// Откалиброван текущий обьект (загружены и откалиброаны линейка, карта и тд)
        /// </summary>		
        bool IsCalibrated { get; }

        /// <summary>
        /// Масштаб изображения
        /// </summary>		
        double Zoom { get; }

        #endregion

        #region Interface events

        /// <summary>
        /// The global:: prefix is required. Inside namespace Calsaria.Quantify.Framework, a bare
        /// Quantify would bind to Calsaria.Quantify rather than the root Quantify namespace, and
        /// the type would not be found there.
        /// </summary>
        event EventHandler<global::Quantify.Framework.DelegatesAndArguments.ZoomChangedEventArgs> ZoomChanged;
        /// <summary>
        /// Control.MouseUp is a MouseEventHandler, not an EventHandler&lt;MouseEventArgs&gt;. A
        /// Control that implements this interface therefore needs a separately declared or
        /// explicitly implemented event to satisfy this member.
        /// </summary>
        event EventHandler<MouseEventArgs> MouseUp;
        event EventHandler<QFigureEventArgs> FigureDeleted;
        event EventHandler<QFigureEventArgs> ActiveFigureChanged;
        event EventHandler<QFigureEventArgs> FigureCreated;
        /// <summary>
        /// Изменился режим доски рисования
        /// </summary>
        event EventHandler<BoardStateChangedEventArgs> BoardStateChanged;
        event EventHandler<QFigureEventArgs> FigureChanged;

        /// <summary>
        /// Перемещена панель даннах
        /// </summary>
        event EventHandler<QFigureEventArgs> ResultBoxMoved;
        event EventHandler<ImageEventArgs> ImageChanged;
        event EventHandler<ImageEventArgs> ImageAdded;

        /// <summary>
        /// Paired with EndLoadImageAndFiguresFromFile. Both use plain EventArgs, so neither event
        /// carries the file path.
        /// </summary>
        event EventHandler StatrLoadImageAndFiguresFromFile;
        event EventHandler EndLoadImageAndFiguresFromFile;

        #endregion

        #region Methods

        void RemoveRuler();

        /// <summary>
        /// Возвращает координаты линейки
        /// </summary>
        /// <returns>Координаты линейки</returns>
        Point[] GetRulerPoints();

        /// <summary>
        /// Создание и применение калибровки
        /// </summary>
        /// <param name="ruler">Линейка</param>
        void CreateCalibration(QMeasurement ruler);

        /// <summary>
        /// Применение калибровки для карты
        /// </summary>
        /// <param name="calibrationBarLength"></param>
        void CreateMapcalibration(double calibrationBarLength);
        
        void ChangeLineColor(Color color);

        void ChangeLineThikness(int thikness);

        void SetCurrentDrawingBordeState();

        /// <summary>
        /// Выбор файла
        /// </summary>
        /// <param name="initPath">Инициализирующий путь для диалогового окна</param>
        /// <param name="fileType">Тип файла</param>
        /// <returns>Путь к файлу</returns>
        string GetFilePath(string initPath, FileType fileType);

        void EnableFilterDialog();
        /// <summary>
        /// Обработка изменения размеров доски рисования
        /// </summary>
        void ResizeBegin();

        /// <summary>
        /// Обработка изменения размеров доски рисования закончена
        /// </summary>
        void ResizeEnd();
        /// <summary>
        /// Применение выборки
        /// </summary>
        /// <returns>True - Выборка применилась успешно</returns>
        bool CropSelection();
        bool SkewSelection();
        bool EdgeDetectionLight();
        bool EdgeDetectionDark();
        /// <summary>
        /// Открытие изображения из видеофайла
        /// </summary>
        /// <param name="Path">Путь к файлу</param>
        /// <returns>True - изображение получено</returns>
        bool AquireFromVideo(string Path);

        /// <summary>
        /// Возвращает график
        /// </summary>
        /// <param name="name">Имя графика</param>
        /// <param name="unit">Единица измерения</param>
        /// <returns>Данные графика</returns>
        QFigure GetFigure(string name, Unit unit);

        /// <summary>
        /// Figures are addressed by name across this interface (GetFigure, SelectFigure,
        /// RemoveFigure). After a rename, callers must use the new name.
        /// </summary>
        void RenameFigure(string oldName, string newName);

        /// <summary>
        /// Вставка из буфера обмена
        /// </summary>
        /// <returns>Прошла ли успешно вставка из буфера обмена</returns>
        bool TryPasteFromClipboard();

        bool CopyToClipboard();

        void SelectAllFigures();

        /// <summary>
        /// Возвращается в предыдущее состояние
        /// </summary>
        void Undo();

        /// <summary>
        /// Приминить изменение в состоянии
        /// </summary>
        void Redo();

        /// <summary>
        /// Выбор графика
        /// </summary>
        /// <param name="figureName">Имя графика</param>
        void SelectFigure(string figureName);

        /// <summary>
        /// A class derived from Control already has a public void Update(), which implicitly
        /// satisfies this member unless it is implemented explicitly.
        /// </summary>
        void Update();


        /// <summary>
        /// Метод для включения функции разметки изображения
        /// </summary>
        /// <param name="mode">Режим рисования</param>
        /// <param name="arguments">Параметры</param>
        /// <returns>Установленный режим</returns>
        DrawingBoardMode SetDrawingMode(DrawingBoardMode mode, params object[] arguments);

        /// <summary>
        /// Загрузка изображения
        /// </summary>
        /// <param name="imageBytes">Массив с данными</param>
        /// <param name="imageType">Тип изображения</param>
        void LoadImage(byte[] imageBytes, string imageType);

        void LoadFigures(IEnumerable<QFigure> figures);

        void LoadImageAndFigures(string filePath);

        /// <summary>
        /// Takes the same ExportedImageInfo type that ExportImageAndFigures returns.
        /// </summary>
        void LoadImageAndFigures(ExportedImageInfo imagedata);

        void SaveImageAndFigures(string filePath);
        void SaveImageAndFigures(string filePath, IEViewer viewer);

        void LoadImageAndFigures(byte[] imageBytes, string imageType, IEnumerable<QFigure> figures);
        void AddFigure(QFigure figure);

        /// <summary>
        /// Удаление всех графических примитивов с доски
        /// </summary>
        /// <param name="isClearImage">True - Удалить также загруженное изображение</param>
        void ClearBoard(bool isClearImage);

        /// <summary>
        /// Отчистка поля от изображений
        /// </summary>
        void ClearImage();

        /// <summary>
        /// Удаление выделенного графика
        /// </summary>
        void ClearSelectedVector(bool skipRuler = false);

        #region Asquiring functions

        /// <summary>
        /// Selecting a source and acquiring from it are separate calls, and each reports success as
        /// a bool.
        /// </summary>
        bool SelectTwainSource();

        bool AcquireFromTwainSource();
        bool AcquireDirectlyFromTwainSource();

        bool SelectWIASource();

        /// <summary>
        /// Получение изображения из источника WIA
        /// </summary>
        bool AcquireFromWIASource();

        #endregion

        #region Zoom, Rotate functions

        /// <summary>
        /// Подгонка кадра по размеру доски рисования
        /// </summary>
        void FitImageToDrawingBoard();

        /// <summary>
        /// Отображение кадра в его реальном размере
        /// </summary>
        void EffectiveImageOnDrawingBoard();

        /// <summary>
        /// Вращение кадра вправо на 90 градусов
        /// </summary>
        void RotateRight();

        /// <summary>
        /// Вращение кадра влево на 90 градусов
        /// </summary>
        void RotateLeft();

        /// <summary>
        /// Увеличение кадра
        /// </summary>
        void ZoomIn();

        /// <summary>
        /// Уменьшение кадра
        /// </summary>
        void ZoomOut();

        /// <summary>
        /// Установка увеличения кадра
        /// </summary>
        /// <param name="zoom">Размер увежичения</param>
        void SetZoom(double zoom);

        #endregion

        void SetDrawingColor(Color color);
        void SetDrawingWidth(int width);

        void Print();
        /// <summary>
        /// IProjectExplorer declares the same void PrintResults(). A class implementing both
        /// interfaces satisfies both with one public method unless it implements them explicitly.
        /// </summary>
        void PrintResults();

        /// <summary>
        /// Сохранить текущие значения графиков и параметров калибровки
        /// </summary>
        void SaveFiguresAndCalibrationParamsState();

        /// <summary>
        /// Проверка, что сохраненные графики и параметры калибровки изменились
        /// </summary>
        /// <returns></returns>
        bool IsChangedFiguresAndCalibrationParamsState();

        void SetNumberOfViewDecimals(int numberOfViewDecimals);
        /// <summary>
        /// Удаление графика с поля
        /// </summary>
        /// <param name="figureName">Имя графика</param>
        void RemoveFigure(string figureName);
        void RemoveText();

        /// <summary>
        /// Возвращает изображение с результатами.
        /// </summary>
        byte[] GetImageWithResults();

        /// <summary>
        /// This overload takes the output format from the caller. The parameterless overload leaves
        /// the format to the implementation.
        /// </summary>
        byte[] GetImageWithResults(IEFileFormats format);

        bool ApplyCrop();

        /// <summary>
        /// Its result can be passed back to LoadImageAndFigures(ExportedImageInfo).
        /// </summary>
        ExportedImageInfo ExportImageAndFigures();

        #endregion
    }
}
