/*
 * Stores and reads per-user application settings as fields of one QUser record, accessed through
 * XPO. Each getter or setter finds the first QUser whose LicenseCode is not empty, then reads or
 * writes one field. Most setters do this in their own UnitOfWork, calling Save and then
 * CommitChanges. SetUser creates that record with starting values when none exists, and
 * IsUserRegistered reports whether one does. Until such a record is present, getters return fixed
 * defaults and setters change nothing. Many getters treat a zero or empty field as unset, write a
 * default into it, and return that default.
 */
using System;
using DevExpress.Xpo;
using Calsaria.Quantify.Framework;
using System.Linq;
using DevExpress.Data.Filtering;
using System.Drawing;
using Calsaria.Quantify.WinUI.Properties;
using System.Security.Principal;
using System.Windows.Forms;

namespace Calsaria.Quantify.WinUI.Application
{
    /// <summary>
    /// Has no fields of its own, so nothing is remembered between calls. Each call looks the
    /// settings record up again.
    /// </summary>
    internal class DatabaseSettings
    {
        /// <summary>
        /// Returns true once a QUser with a non-empty LicenseCode exists. SetUser creates such a
        /// record, so after it has run this returns true.
        /// </summary>
        public static Boolean IsUserRegistered()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                // Records with an empty LicenseCode are ignored by this filter, and every method
                // in the class uses the same filter. The query has no ordering, so if several
                // records match, this code does not fix which one is picked.
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user == null)
                return false;

            return true;
        }

        /// <summary>
        /// Creates the settings record only when no QUser with a non-empty LicenseCode exists.
        /// Calling it again after the record is present changes nothing.
        /// </summary>
        public static void SetUser()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user == null)
                {
                    var newUser = new QUser(unitOfWork);

                    // The key is set explicitly to 1 rather than left to the data layer.
                    newUser.Oid = 1;
                    newUser.EMailAddress = "";
                    newUser.Password = "";
                    // The first name comes from the Windows account name of the running process.
                    // The other contact fields start as empty strings.
                    newUser.FirstName = Environment.UserName;
                    newUser.LastName = "";
                    newUser.Title = "";
                    newUser.CompanyName = "";
                    newUser.Address = "";
                    newUser.State = "";
                    newUser.Country = "";
                    newUser.Phone = "";
                    // LicenseCode must be non-empty, because every lookup in this class filters on
                    // it. With an empty code, the new record would never be found by the other
                    // methods.
                    newUser.LicenseCode = "MSStoreLicence";
                    newUser.Language = "English";
                    // Unit and UnitValue start at centimetres and 1. These are the same values
                    // GetUnit and GetUnitValue fall back to.
                    newUser.Unit = (int)Unit.Centimeters;
                    newUser.UnitValue = 1;
                    // Without this commit, the new object is discarded when the unit of work is
                    // disposed.
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Looks for the record first through the default session, using a criteria object with the
        /// same filter as the LINQ queries. If that finds nothing, it tries again through a new
        /// unit of work. Returns null with no record, otherwise the stored Language, which may
        /// itself be empty.
        /// </summary>
        public static String GetLanguage()
        {
            var criteria = new BinaryOperator("LicenseCode", "", BinaryOperatorType.NotEqual);
            var user = Session.DefaultSession.FindObject<QUser>(criteria);

            if (user == null)
                using (var unitOfWork = new UnitOfWork())
                {
                    user = unitOfWork.Query<QUser>().FirstOrDefault(c => c.LicenseCode != "");
                }

            if (user == null)
                return null;

            return user.Language;
        }

        /// <summary>
        /// Turns null, empty or whitespace into English. For example, a missing record or a stored
        /// "  " gives "English", while a stored "German" is returned unchanged.
        /// </summary>
        public static String GetLanguageValue()
        {
            var language = GetLanguage();
            return string.IsNullOrWhiteSpace(language) ? "English" : language;
        }

        /// <summary>
        /// Finds the record in the same two steps as GetLanguage. When neither step finds one, the
        /// given language is ignored.
        /// </summary>
        public static void SetLanguage(String language)
        {
            var criteria = new BinaryOperator("LicenseCode", "", BinaryOperatorType.NotEqual);
            var user = Session.DefaultSession.FindObject<QUser>(criteria);

            if (user == null)
                using (var unitOfWork = new UnitOfWork())
                {
                    user = unitOfWork.Query<QUser>().FirstOrDefault(c => c.LicenseCode != "");
                }

            if (user == null)
                return;

            user.Language = language;
            user.Save();
        }

        /// <summary>
        /// Returns false both when there is no record and when the stored flag is false, so callers
        /// cannot tell these cases apart.
        /// </summary>
        public static Boolean GetCloseLineAutomaticly()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user == null)
                return false;

            return user.CloseLineAutomaticly;
        }

        /// <summary>
        /// The setters below follow this pattern. Save marks the object as changed in the unit of
        /// work, and CommitChanges writes it. Disposing the unit of work without committing would
        /// discard the change.
        /// </summary>
        public static void SetCloseLineAutomaticly(Boolean closeLineAutomaticly)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user == null)
                    return;

                user.CloseLineAutomaticly = closeLineAutomaticly;
                user.Save();
                unitOfWork.CommitChanges();
            }
        }

        /// <summary>
        /// On first use, an empty path is replaced by a CALSARIA folder under the user's Pictures
        /// folder and stored. This is only a path string, and nothing here creates the folder. An
        /// empty string is returned only when there is no user.
        /// </summary>
        public static String GetLastPath()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user == null)
                    return "";

                // A null LastPath is treated like an empty one. The default is the Pictures folder
                // of the current user with \CALSARIA appended.
                if (String.IsNullOrEmpty(user.LastPath))
                {
                    user.LastPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + @"\CALSARIA";

                    user.Save();

                    return Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + @"\CALSARIA";
                }

                return user.LastPath;
            }
        }

        /// <summary>
        /// Stores the path without checking it. A null or empty value is replaced by the Pictures
        /// default on the next GetLastPath.
        /// </summary>
        public static void SetLastPath(String path)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.LastPath = path;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Falls back to the mode name "Select" for a missing record and for a null or empty stored
        /// mode. In the second case it also writes "Select" into the record.
        /// </summary>
        public static String GetLastDrawingBoardMode()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null && String.IsNullOrEmpty(user.LastDrawingBoardMode))
                {
                    user.LastDrawingBoardMode = "Select";
                    user.Save();
                }
            }

            if (user == null)
                return "Select";

            if (String.IsNullOrEmpty(user.LastDrawingBoardMode))
                return "Select";

            return user.LastDrawingBoardMode;
        }

        /// <summary>
        /// Accepts any string, including an empty one. An empty mode reads back as "Select".
        /// </summary>
        public static void SetLastDrawingBoardMode(String mode)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.LastDrawingBoardMode = mode;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// The thickness is stored as text and parsed here. A missing record, a null, empty or "0"
        /// value, and text that is not an integer all give 2.
        /// </summary>
        public static int GetDrawingLineThickness()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user == null)
                    return 2;

                if (user.DrawingLineThickness == null || user.DrawingLineThickness == "" || user.DrawingLineThickness == "0")
                {
                    // An unset value is overwritten with the text in LanguageStrings.Medium, not a
                    // number, while 2 is returned. If that text is not an integer, later calls
                    // fail TryParse below and also return 2.
                    user.DrawingLineThickness = LanguageStrings.Medium;

                    user.Save();

                    return 2;
                }

                int val = -1;
                // For example, "3" parses and 3 is returned, and "abc" fails and gives 2. Negative
                // text such as "-1" parses and is returned unchanged.
                if (string.IsNullOrWhiteSpace(user.DrawingLineThickness) ||
                    !int.TryParse(user.DrawingLineThickness, out val))
                {
                    return 2;
                }

                // Parsing again gives the same result as val, because TryParse has just succeeded
                // on the same text.
                return Int32.Parse(user.DrawingLineThickness);
            }
        }

        /// <summary>
        /// The integer is stored as its decimal text, so 4 becomes "4", which
        /// GetDrawingLineThickness parses back. The record written is the one found through the
        /// unit of work.
        /// </summary>
        public static void SetDrawingLineThickness(int value)
        {
            var criteria = new BinaryOperator("LicenseCode", "", BinaryOperatorType.NotEqual);
            var user = Session.DefaultSession.FindObject<QUser>(criteria);

            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.DrawingLineThickness = value.ToString();
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Colours are stored as 32-bit ARGB integers, and 0 counts as unset. A missing record
        /// gives black.
        /// </summary>
        public static System.Drawing.Color GetDrawingLineColour()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user == null)
                    return Color.Black;

                // A stored 0 is replaced by the opaque colour with RGB 0, 149, 210, whose ARGB
                // value is non-zero. A saved fully transparent black is also 0, so it is replaced
                // the same way.
                if (user.DrawingLineColour == 0)
                {
                    user.DrawingLineColour = Color.FromArgb(0, 149, 210).ToArgb();

                    user.Save();

                    return Color.FromArgb(0, 149, 210);
                }

                // FromArgb restores alpha as well as RGB, so a colour saved with transparency
                // comes back with that alpha.
                return Color.FromArgb(user.DrawingLineColour);
            }
        }

        /// <summary>
        /// ToArgb keeps only alpha and RGB. A named colour comes back from the getter as an unnamed
        /// colour with the same ARGB value.
        /// </summary>
        public static void SetDrawingLineColour(System.Drawing.Color colour)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.DrawingLineColour = colour.ToArgb();
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Values of zero or below are reset to 1 and written back. For example, a stored -2.5
        /// becomes 1. With no record, 1 is returned and nothing is written.
        /// </summary>
        public static decimal GetUnitValue()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user == null)
                    return 1;

                if (user.UnitValue <= 0)
                {
                    user.UnitValue = 1;

                    user.Save();

                    return 1;
                }

                return user.UnitValue;
            }
        }

        /// <summary>
        /// Accepts zero or negative values, which GetUnitValue turns back into 1 on the next read.
        /// </summary>
        public static void SetUnitValue(Decimal unitValue)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.UnitValue = unitValue;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Unit is stored as the integer of a Unit value. Zero or negative values fall back to
        /// centimetres, the same default SetUser writes.
        /// </summary>
        public static int GetUnit()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user == null)
                    return (int)Unit.Centimeters;

                if (user.Unit <= 0)
                {
                    user.Unit = (int)Unit.Centimeters;

                    user.Save();

                    return (int)Unit.Centimeters;
                }

                return user.Unit;
            }
        }

        /// <summary>
        /// Stores the integer without checking it against Unit. Any positive value is returned
        /// unchanged by GetUnit.
        /// </summary>
        public static void SetUnit(int unit)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.Unit = unit;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Only exactly 0 counts as unset and becomes 15. A negative stored count is returned
        /// unchanged.
        /// </summary>
        public static int GetMaxPoints()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    if (user.MaxPoints == 0)
                    {
                        user.MaxPoints = 15;

                        user.Save();

                        return 15;
                    }

                    return user.MaxPoints;
                }
            }

            // Reached only when no record was found.
            return 15;
        }

        /// <summary>
        /// Any integer is stored. A 0 written here reads back as 15.
        /// </summary>
        public static void SetMaxPoints(int maxPoints)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.MaxPoints = maxPoints;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Uses the same rules as GetMaxPoints, with a default of 15: 0 is replaced and written
        /// back, and negative values pass through.
        /// </summary>
        public static int GetTolerance()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    if (user.Tolerance == 0)
                    {
                        user.Tolerance = 15;

                        user.Save();

                        return 15;
                    }

                    return user.Tolerance;
                }
            }

            return 15;
        }

        /// <summary>
        /// A tolerance of 0 stored here reads back as 15.
        /// </summary>
        public static void SetTolerance(int tolerance)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.Tolerance = tolerance;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns false both for a missing record and for a stored false.
        /// </summary>
        public static Boolean GetShowResultBoxes()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user == null)
                return false;

            return user.ShowResultBoxes;
        }

        /// <summary>
        /// Writes the flag that GetShowResultBoxes returns.
        /// </summary>
        public static void SetShowResultBoxes(Boolean show)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.ShowResultBoxes = show;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns false both for a missing record and for a stored false.
        /// </summary>
        public static Boolean GetFixedCalibration()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user == null)
                return false;

            return user.FixedCalibration;
        }

        /// <summary>
        /// Writes the flag that GetFixedCalibration returns.
        /// </summary>
        public static void SetFixedCalibration(Boolean fixedCalibration)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.FixedCalibration = fixedCalibration;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Exactly 0 becomes 5 and is written back, and any other value is returned as stored. The
        /// comparison with 0 is exact on a double, so a small value such as 1e-9 is kept.
        /// </summary>
        public static double GetCalibrationLenght()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user == null)
                    return 5;

                if (user.CalibrationLenght == 0)
                {
                    user.CalibrationLenght = 5;

                    user.Save();

                    return 5;
                }

                return user.CalibrationLenght;
            }
        }

        /// <summary>
        /// A length of 0 stored here reads back as 5.
        /// </summary>
        public static void SetCalibrationLenght(double length)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.CalibrationLenght = length;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// No default is written here. A missing record and an unset factor both give 0.
        /// </summary>
        public static double GetFirstXFactor()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user != null)
            {
                return user.FirstXFactor;
            }

            return 0;
        }

        /// <summary>
        /// Uses the same write pattern as the other setters. The user variable is declared outside
        /// the unit of work but used only inside it.
        /// </summary>
        public static void SetFirstXFactor(double factor)
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

            if (user != null)
            {
                user.FirstXFactor = factor;
                user.Save();
                unitOfWork.CommitChanges();
            }
            }
        }

        /// <summary>
        /// Returns the stored factor, or 0 when there is no record.
        /// </summary>
        public static double GetSecondXFactor()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user != null)
            {
                return user.SecondXFactor;
            }

            return 0;
        }

        /// <summary>
        /// Writes the factor that GetSecondXFactor returns.
        /// </summary>
        public static void SetSecondXFactor(double factor)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.SecondXFactor = factor;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns the stored factor, or 0 when there is no record.
        /// </summary>
        public static double GetFirstYFactor()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user != null)
            {
                return user.FirstYFactor;
            }

            return 0;
        }

        /// <summary>
        /// Writes the factor that GetFirstYFactor returns.
        /// </summary>
        public static void SetFirstYFactor(double factor)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.FirstYFactor = factor;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns the stored factor, or 0 when there is no record.
        /// </summary>
        public static double GetSecondYFactor()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user != null)
            {
                return user.SecondYFactor;
            }

            return 0;
        }

        /// <summary>
        /// Writes the factor that GetSecondYFactor returns.
        /// </summary>
        public static void SetSecondYFactor(double factor)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.SecondYFactor = factor;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns the stored level, or 0 when there is no record. A stored 0 is not replaced by
        /// another default.
        /// </summary>
        public static Int32 GetCalibrationLevel()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user != null)
            {
                return user.CalibrationLevel;
            }

            return 0;
        }

        /// <summary>
        /// Writes the level that GetCalibrationLevel returns.
        /// </summary>
        public static void SetCalibrationLevel(Int32 level)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.CalibrationLevel = level;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns false whatever the record holds. It does not read the field that
        /// SetShowFileAssociationDialog writes.
        /// </summary>
        public static Boolean GetShowFileAssociationDialog()
        {
            return false;
        }

        /// <summary>
        /// Writes ShowFileAssociationDialog on the record.
        /// </summary>
        public static void SetShowFileAssociationDialog(Boolean show)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.ShowFileAssociationDialog = show;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Exactly 0 becomes 5 and is written back. Negative values are returned unchanged. A
        /// missing record also gives 5.
        /// </summary>
        public static int GetMaxSize()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    if (user.MaxSize == 0)
                    {
                        user.MaxSize = 5;

                        user.Save();

                        return 5;
                    }

                    return user.MaxSize;
                }
            }

            return 5;
        }

        /// <summary>
        /// A size of 0 stored here reads back as 5.
        /// </summary>
        public static void SetMaxSize(int maxSize)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.MaxSize = maxSize;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns false both for a missing record and for a stored false.
        /// </summary>
        public static Boolean GetAutoCalibration()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user == null)
                return false;

            return user.AutoCalibration;
        }

        /// <summary>
        /// Writes the flag that GetAutoCalibration returns.
        /// </summary>
        public static void SetAutoCalibration(Boolean autoCalibration)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.AutoCalibration = autoCalibration;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Exactly 0 is replaced by 1 and written back, so a stored 0 never reads back as 0. A
        /// missing record also gives 1.
        /// </summary>
        public static decimal GetAutoCalibrationValue()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    if (user.AutoCalibrationValue == 0)
                    {
                        user.AutoCalibrationValue = 1;

                        user.Save();

                        return 1;
                    }

                    return user.AutoCalibrationValue;
                }
            }

            return 1;
        }

        /// <summary>
        /// Storing 0 is accepted, but GetAutoCalibrationValue returns 1 for it.
        /// </summary>
        public static void SetAutoCalibrationValue(decimal autoCalibrationValue)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.AutoCalibrationValue = autoCalibrationValue;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns false both for a missing record and for a stored false.
        /// </summary>
        public static Boolean GetManualCalibration()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user == null)
                return false;

            return user.ManualCalibration;
        }

        /// <summary>
        /// Writes the flag that GetManualCalibration returns.
        /// </summary>
        public static void SetManualCalibration(Boolean manualCalibration)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.ManualCalibration = manualCalibration;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns false both for a missing record and for a stored false.
        /// </summary>
        public static Boolean GetShowNewVersionForm()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user == null)
                return false;

            return user.ShowNewVersionForm;
        }

        /// <summary>
        /// Writes the flag that GetShowNewVersionForm returns.
        /// </summary>
        public static void SetShowNewVersionForm(Boolean show)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.ShowNewVersionForm = show;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Null, empty and a single space count as unset and are replaced by the default stamp
        /// text. Other whitespace, such as two spaces, is returned as stored.
        /// </summary>
        public static String GetStampText()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    if (user.StampText == "" || user.StampText == " " || String.IsNullOrEmpty(user.StampText))
                    {
                        user.StampText = "©CALSARIA ZenvoDex";

                        user.Save();

                        return "©CALSARIA ZenvoDex";
                    }

                    return user.StampText;
                }
            }

            return "©CALSARIA ZenvoDex";
        }

        /// <summary>
        /// Null, empty or single-space text written here reads back as the default stamp text.
        /// </summary>
        public static void SetStampText(String text)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.StampText = text;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// 0 counts as unset and becomes LightGray. As with the line colour, a saved fully
        /// transparent black is 0, so it reads back as LightGray.
        /// </summary>
        public static Color GetStampColor()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    if (user.StampColor == 0)
                    {
                        user.StampColor = System.Drawing.Color.LightGray.ToArgb();

                        user.Save();

                        return Color.LightGray;
                    }

                    return Color.FromArgb(user.StampColor);
                }
            }

            return Color.LightGray;
        }

        /// <summary>
        /// Stores the colour as its ARGB integer, which GetStampColor turns back into a Color.
        /// </summary>
        public static void SetStampColor(Color color)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.StampColor = color.ToArgb();
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// The font is kept as a plain string and is not parsed or checked here. Null or empty
        /// becomes "Arial, 20pt" and is written back.
        /// </summary>
        public static String GetStampFont()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    if (user.StampFont == "" || user.StampFont == null)
                    {
                        user.StampFont = "Arial, 20pt";

                        user.Save();

                        return "Arial, 20pt";
                    }

                    return user.StampFont;
                }
            }

            return "Arial, 20pt";
        }

        /// <summary>
        /// Stores the font string unchanged. An empty or null value reads back as the default.
        /// </summary>
        public static void SetStampFont(String font)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.StampFont = font;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns false both for a missing record and for a stored false.
        /// </summary>
        public static Boolean GetStampCurrent()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user == null)
                return false;

            return user.StampCurrent;
        }

        /// <summary>
        /// Writes the flag that GetStampCurrent returns.
        /// </summary>
        public static void SetStampCurrent(Boolean stampCurrent)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.StampCurrent = stampCurrent;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns false both for a missing record and for a stored false.
        /// </summary>
        public static Boolean GetStampAll()
        {
            QUser user = null;
            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user == null)
                return false;

            return user.StampAll;
        }

        /// <summary>
        /// Writes the flag that GetStampAll returns.
        /// </summary>
        public static void SetStampAll(Boolean stampAll)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.StampAll = stampAll;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Returns "2" when no record is found. A found record's FormatString is returned even when
        /// null or empty, and no default is written for it.
        /// </summary>
        public static String GetDecimalFormatString()
        {
            var criteria = new BinaryOperator("LicenseCode", "", BinaryOperatorType.NotEqual);
            var user = Session.DefaultSession.FindObject<QUser>(criteria);

            using (var unitOfWork = new UnitOfWork())
            {
                user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();
            }

            if (user == null)
                return "2";

            return user.FormatString;
        }

        /// <summary>
        /// Stores the text without checking it. GetDecimalFormatString returns it as is.
        /// </summary>
        public static void SetDecimalFormatString(String formatString)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                var user = unitOfWork.Query<QUser>().Where(c => c.LicenseCode != "").FirstOrDefault();

                if (user != null)
                {
                    user.FormatString = formatString;
                    user.Save();
                    unitOfWork.CommitChanges();
                }
            }
        }
    }
}
