using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Xpo;
using Quantify.Framework;
using Quantify.Framework.Domain;

namespace Calsaria.Quantify.Framework
{
    /// <summary>
    /// Summary description for QProjectItem.
    /// </summary>
    [Serializable()]
    public class QProjectItem : QProjectExplorerBaseItem
    {
        #region Fields

        protected QProject m_Project;
        protected string m_Comment;
		protected QImage m_ActiveImage;

        protected ProjectExplorerLevel m_CalibrationLevel;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor for design time
        /// </summary>
        public QProjectItem(Session session) : base(session)
        {
            // New items start with workspace-level calibration.
            CalibrationLevel = ProjectExplorerLevel.Workspace;
        }

        #endregion Constructors

        #region Properties 

        /// <summary>
        /// Gets or sets the project.
        /// </summary>
        /// <value>The project.</value>
        [Association("projectItems")]
        public QProject Project
        {
            get { return m_Project; }
            set{ SetMemberValue("m_Project", value);}
        }
        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>The comment.</value>
        public string Comment
        {
            get { return m_Comment; }
            set { SetMemberValue("m_Comment", value); }
        }
        /// <summary>
        /// Gets or sets the calibration level.
        /// </summary>
        public ProjectExplorerLevel CalibrationLevel
        {
            get
            {
                return m_CalibrationLevel;
            }
            set
            {
                SetMemberValue("m_CalibrationLevel", value);
                OnChanged("CalibrationLevel");
            }
        }


        /// <summary>
        /// Gets or sets the active image.
        /// </summary>
        /// <value>The active image.</value>
        public QImage ActiveImage
        {
            get
            {
                return m_ActiveImage;
            }
            set
            {
                SetMemberValue("m_ActiveImage", value);
                OnChanged("ActiveImage");
            }
        }

		/// <summary>
		/// Gets the images.
		/// </summary>
		/// <value>The images.</value>
        [Association("images")]
        public XPCollection<QImage> Images
		{
			get
			{
				return GetCollection<QImage>("Images");
			}
		}

        /// <summary>
        /// Gets the repetitive measurements.
        /// </summary>
        /// <value>
        /// The repetitive measurements.
        /// </value>
        public List<QChartReportItem> RepetitiveMeasurements
        {
            get
            {
                // Pending changes in the default session are saved first, so the query below also
                // sees measurements that have not been stored yet.
                DevExpress.Xpo.Session.DefaultSession.Save(DevExpress.Xpo.Session.DefaultSession.GetObjectsToSave());
                var measurements = new XPCollection<QMeasurement>(Session.DefaultSession);
                // Rulers and measurements with no image are skipped. Continuous areas report Area;
                // every other type reports Length.
                var mList = measurements.Where(m => (!ReferenceEquals(m.Image, null)) && ReferenceEquals(m.Image.ProjectItem, this) && m.MeasurementType != MeasurementType.Ruler).
                    Select(m => new QChartReportItem()
                                    {
                                        Name = m.Title,
                                        MeasurementValue = m.MeasurementType == MeasurementType.ContinuousArea ? m.Area : m.Length,
                                        Time = m.Image.UserDate ?? DateTime.Now,
                                        Id = m.Oid
                                    }).OrderBy(m => m.Time).ToList();
                // Names that occur only once are left out, because a series needs at least two
                // measurements. For example, names A, A, B give a result of the two A entries.
                var removingFiguresName = mList.GroupBy(m => m.Name).Where(g => g.Count() == 1).
                                                Select(g => g.Key);

                return mList.Where(m => !removingFiguresName.Contains(m.Name)).ToList();
            }
        }

        #endregion Properties

        #region Methods 

        // Public Methods (4) 

        /// <summary>
        /// Adds the image.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="persist">if set to <c>true</c> [persist].</param>
        /// <returns></returns>
        public QImage AddImage(string path, bool persist)
        {
            QImage image = null;

            FileInfo fileInfo = new FileInfo(path);
            // The whole file is read into memory. A missing path throws before anything is added
            // to the collection.
            image = new QImage(path, fileInfo.Extension, fileInfo.Length); 
            image.ProjectItem = this;
            image.Data = File.ReadAllBytes(path);
            image.UserDate = DateTime.Now;

			Images.Add(image);

            if (persist)
                image?.Save();
            // Only the field is set, so no "ActiveImage" change notice is raised; only "Images" is
            // announced.
            m_ActiveImage = image;
            OnChanged("Images");
            return image;
        }

        /// <summary>
        /// Adds the image.
        /// </summary>
        /// <param name="imageData">The image data.</param>
        /// <param name="imageType">Type of the image.</param>
        /// <param name="persist">if set to <c>true</c> [persist].</param>
        /// <returns></returns>
        public QImage AddImage(byte[] imageData, string imageType, bool persist)
        {
            QImage image = null;
            image = new QImage(imageData, imageType);
            image.ProjectItem = this;
            image.UserDate = DateTime.Now;

            Images.Add(image);

            if (persist)
                image?.Save();
            m_ActiveImage = image;
            OnChanged("Images");
            return image;
        }

        /// <summary>
        /// Adds the image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="persist">if set to <c>true</c> [persist].</param>
        /// <returns></returns>
        public QImage AddImage(Image image, bool persist)
        {
            byte[] bytes;
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // The image is re-encoded as BMP whatever its original format was.
                    image.Save(memoryStream,
                        System.Drawing.Imaging.ImageFormat.Bmp);
                    bytes = memoryStream.ToArray();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return AddImage(bytes, persist);
        }

        /// <summary>
        /// Adds the image.
        /// </summary>
        /// <param name="imageBytes">The image bytes.</param>
        /// <param name="persist">if set to <c>true</c> [persist].</param>
        /// <returns></returns>
        public QImage AddImage(byte[] imageBytes, bool persist)
        {
            // The name and type are fixed placeholder strings, because raw bytes carry no file
            // name or extension.
            QImage image = new QImage("unknown", "xxx", imageBytes.Length);
            image.ProjectItem = this;
            image.Data = imageBytes;
            image.UserDate = DateTime.Now;

            Images.Add(image);

            if (persist)
                image?.Save();
            m_ActiveImage = image;
            OnChanged("Images");
            return image;
        }

        #endregion Methods

    }
}
