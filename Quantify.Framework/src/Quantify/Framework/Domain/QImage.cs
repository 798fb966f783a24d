using System;
using System.Drawing;
using DevExpress.Xpo;
using System.Drawing.Imaging;
using System.IO;
using Calsaria.Quantify.Framework.Visualizers;
using System.Diagnostics;
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.Domain
{
    [Serializable]
    [DebuggerVisualizer(typeof(QImageVisualizer), Target = typeof(QImage), Description = "Show Image")]
    public class QImage : QXpoPersistent
    {
        #region Image size for special cases
        /// <summary>
        /// Base long-side lengths in pixels; CreateThumbnail multiplies them by
        /// ThumbnailResolutionCoof, giving 80 and 600.
        /// </summary>
        private const int ThumbnailSize = 40;
        private const int ImageWithResultsSize = 300;
        private const int ThumbnailResolutionCoof = 2;
        #endregion

        #region Members
        protected int m_ProjectItemId;
        protected string m_ImagePath;
        protected string m_ImageType;
        protected long m_ImageSize;
        protected byte[] m_Data;
        protected DateTime? m_UserDate;
        protected QProjectItem m_ProjectItem;
        protected byte[] m_ImageIcon;
        
        /// <summary>
        /// Own unit settings, which count only when UseParentUnit is false; the non-session
        /// constructors start them at Centimeters and factor 1.
        /// </summary>
        protected Unit m_UnitValue;
        protected double m_UnitFactor;
        protected bool m_UseParentUnit;
        private string m_Description;
        #endregion
         
        #region Init
        /// <summary>
        /// Used by XPO when loading or creating the object in a session; the unit defaults below
        /// are not applied here.
        /// </summary>
        public QImage(Session session)
            : base(session)
        { }
        public QImage(string imagePath, string imageType, long imageSize)
        {
            m_ImagePath = imagePath;
            m_ImageType = imageType;
            m_ImageSize = imageSize;
            m_UnitFactor = 1;
            m_UnitValue = Unit.Centimeters;
        }

        /// <summary>
        /// imageData must not be null; ImageSize is its byte count, and assigning
        /// ImageWithResultsData builds the thumbnail from this original image.
        /// </summary>
        public QImage(byte[] imageData, string imageType)
        {
            m_ImageType = imageType; 
            m_ImageSize = imageData.Length;
            Data = imageData;
            ImageWithResultsData = imageData;
            m_UnitFactor = 1;
            m_UnitValue = Unit.Centimeters;
        }              

        public QImage(int projectItemId, string imagePath, string imageType, long imageSize, byte[] data, DateTime? userDate)
        {
            m_ProjectItemId = projectItemId;
            m_ImagePath = imagePath;
            m_ImageType = imageType;
            m_ImageSize = imageSize;
            Data = data;
            m_UserDate = userDate;
            m_UnitFactor = 1;
            m_UnitValue = Unit.Centimeters;
        }
        #endregion

        #region Properties
        public int ProjectItemId
        {
            get { return (int)GetMemberValue("m_ProjectItemId"); }
            set
            {
                SetMemberValue("m_ProjectItemId", value);
            }
        }

        public string ImagePath
        {
            get { return GetMemberValue("m_ImagePath") as string; }
            set
            {
                SetMemberValue("m_ImagePath", value);
            }
        }

        public string ImageType
        {
            get { return GetMemberValue("m_ImageType") as string; }
            set
            {
                SetMemberValue("m_ImageType", value);
            }
        }

        public long ImageSize
        {
            get { return (long)GetMemberValue("m_ImageSize"); }
            set
            {
                SetMemberValue("m_ImageSize", value);
            }
        }

        /// <summary>
        /// Delayed: XPO loads these bytes only on first access instead of with the row.
        /// </summary>
        [Delayed]
        public byte[] Data
        {
            get { return GetDelayedPropertyValue<byte[]>("Data"); }
            set
            {
                SetDelayedPropertyValue<byte[]>("Data", value);
            }
        }

        /// <summary>
        /// Only after this property is set a thumbnail is created
        /// </summary>
        [Delayed]
        public byte[] ImageWithResultsData
        {
            get { return GetDelayedPropertyValue<byte[]>("ImageWithResultsData"); }
            set
            {
                SetDelayedPropertyValue<byte[]>("ImageWithResultsData", value);
                // Runs on every assignment; a null or undecodable value makes CreateThumbnail
                // return null, clearing the thumbnail.
                ThumbnailImage = CreateThumbnail(value, ImageWithResultsSize);
            }
        }

        /// <summary>
        /// This property is created automatically after ImageWithResults property is set
        /// </summary>
        [Delayed]
        public byte[] ThumbnailImage
        {
            get { return GetDelayedPropertyValue<byte[]>("ThumbnailImage"); }
            set
            {
                SetDelayedPropertyValue<byte[]>("ThumbnailImage", value);
            }
        }

        public DateTime? UserDate
        {
            get { return (DateTime?)GetMemberValue("m_UserDate"); }
            set
            {
                SetMemberValue("m_UserDate", value);
                // Beyond SetMemberValue, this raises an explicit change notification, as
                // Description does.
                OnChanged("UserDate");
            }
        }
        
        public double UnitFactor
        {
            // Getters read the field directly, while setters go through SetMemberValue for change
            // tracking.
            get { return m_UnitFactor; }
            set
            {
                SetMemberValue("m_UnitFactor", value);
            }
        }
        public Unit UnitValue
        {
            get { return m_UnitValue; }
            set
            {
                SetMemberValue("m_UnitValue", value);
            }
        }
        public bool UseParentUnit
        {
            get { return m_UseParentUnit; }
            set
            {
                SetMemberValue("m_UseParentUnit", value);
            }
        }

        public string Description
        {
            get { return m_Description; }
            set
            {
                SetMemberValue("m_Description", value);
                OnChanged("Description");
            }
        }
        #endregion

        #region Associations

        /// <summary>
        /// XPO association paired by the name "Measurements" with the measurement side; the
        /// collection is managed by the session.
        /// </summary>
        [Association("Measurements")]
        public XPCollection<QMeasurement> Measurements
        {
            get { return GetCollection<QMeasurement>("Measurements"); }
        }

        [Association("images")]
        public QProjectItem ProjectItem
        {
            get { return GetMemberValue("m_ProjectItem") as QProjectItem; }
            set
            {
                SetMemberValue("m_ProjectItem", value); 
            }
        }
        #endregion

        #region Other properties

        public Image Image
        {
            get 
            {
                // Decodes Data into a new Image on every access, so each call returns a separate
                // object.
                return Image.FromStream(new MemoryStream(Data));
            }
        }

        public Image ImageWithResults
        {
            get 
            {
                // The rendered copy is optional, so this returns null instead of failing when it
                // is absent.
                if (ImageWithResultsData != null)
                {
                    return Image.FromStream(new MemoryStream(ImageWithResultsData));
                }
                return null;
            }
        }
        #endregion

        #region Methods

        public byte[] GetImageBytes()
        {
            return Data;
        }

        public void AddMeasurement(QMeasurement measurement)
        {
            // Text measurements are ignored: they are neither added to the collection nor saved.
            if (measurement.MeasurementType != MeasurementType.Text)
            {
                Measurements.Add(measurement);
                OnChanged("Measurements");
                // Saved immediately after being attached, so the measurement persists with its
                // link to this image.
                measurement.Save();
            }
        }

        /// <summary>
        /// Walks up the hierarchy, stopping at the first level that does not defer to its parent.
        /// For example, if the image and project item both defer but the project does not, the
        /// project's unit is returned. ProjectItem and its Project must be set whenever
        /// UseParentUnit is true.
        /// </summary>
        public Unit GetImageUnit()
        {
            if (!UseParentUnit)
            {
                return UnitValue;
            }
            if (ProjectItem.DoNotUseParentUnit)
            {
                return ProjectItem.UnitValue;
            }
            QProject project = ProjectItem.Project;
            if (project.DoNotUseParentUnit)
            {
                return project.UnitValue;
            }
            return project.Workspace.UnitValue;
        }
        /// <summary>
        /// Same resolution chain as GetImageUnit, returning the factor from the same level.
        /// </summary>
        public double GetImageUnitFactor()
        {
            if (!UseParentUnit)
            {
                return UnitFactor;
            }
            if (ProjectItem.DoNotUseParentUnit)
            {
                return ProjectItem.UnitFactor;
            }
            QProject project = ProjectItem.Project;
            if (project.DoNotUseParentUnit)
            {
                return project.UnitFactor;
            }
            return project.Workspace.UnitFactor;
        }

        #endregion

        #region Private methods
        private static byte[] CreateThumbnail(byte[] imageData)
        {
            return CreateThumbnail(imageData, ThumbnailSize);
        }

        /// <summary>
        /// Scales the long side to size×2 and keeps the aspect ratio. With size 300, a 1200×800
        /// image becomes 600×400 and an 800×1200 one becomes 400×600; square images take the else
        /// branch and come out 600×600.
        /// </summary>
        private static byte[] CreateThumbnail(byte[] imageData, int size)
        {
            MemoryStream thumbnailStream = new MemoryStream();            
            try
            {
                size *= ThumbnailResolutionCoof;
                Image image = Image.FromStream(new MemoryStream(imageData));
                Image thumbnail;
                if (image.Width > image.Height)
                {
                    thumbnail = image.GetThumbnailImage(size, (int)((double)size * image.Height / image.Width), null, IntPtr.Zero);
                }
                else
                {
                    thumbnail = image.GetThumbnailImage((int)((double)size * image.Width / image.Height), size, null, IntPtr.Zero);
                }                               
                
                ((Bitmap)thumbnail).SetResolution(200, 200);

                // The thumbnail is re-encoded as JPEG at 200 dpi, whatever the source format.
                thumbnail.Save(thumbnailStream, ImageFormat.Jpeg);

                image.Dispose();
                thumbnail.Dispose();
            }
            catch (Exception) { return null; }
            return thumbnailStream.ToArray(); 
        }
        #endregion
    }
}
