using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.WinUI.Presentations.PresentationHelpers;

namespace Calsaria.QuantifyImage
{
    /// <summary>
    /// Helpers shared by the program's windows: UI language, the drawing board viewer and unit
    /// names.
    /// </summary>
    public static class QuantifyWindowHelper
    {
        /// <summary>
        /// The language names offered by the registration form, as they are shown there.
        /// </summary>
        private static readonly Dictionary<string, string> m_LanguageLetters = new Dictionary<string, string>
        {
            { "Dansk", "da" }, { "Deutsch", "de" }, { "English", "en" }, { "Español", "es" },
            { "Français", "fr" }, { "Italiano", "it" }, { "Nederlands", "nl" }, { "Norsk", "nb" },
            { "Portuguese", "pt" }, { "Suomalainen", "fi" }, { "Svensk", "sv" }
        };

        /// <summary>
        /// Gives the two-letter language of a listed language name ("Deutsch" gives "de") or of a
        /// culture name ("en-US" gives "en"). Null or empty gives "en".
        /// </summary>
        public static string GetLanguageTwoLetters(string language)
        {
            if (string.IsNullOrEmpty(language))
                return "en";

            string letters;
            if (m_LanguageLetters.TryGetValue(language, out letters))
                return letters;

            return new CultureInfo(language).TwoLetterISOLanguageName;
        }

        /// <summary>
        /// Creates the drawing board named in the configuration (InterfaceConfiguration/IDrawingBoard)
        /// and fills host with it.
        /// </summary>
        public static DrawingBoardControl CreateProjectItemViewer(Control host)
        {
            DrawingBoardControl viewer = new DrawingBoardControl();
            viewer.Dock = DockStyle.Fill;
            viewer.DrawingBoard = InterfaceFactory.GetDrawingBoard();
            viewer.DrawingBoard.DrawingBoardComponent.Dock = DockStyle.Fill;
            viewer.Controls.Add(viewer.DrawingBoard.DrawingBoardComponent);
            host.Controls.Add(viewer);
            return viewer;
        }

        public static Dictionary<Unit, string> GetShortFormsOfUnits()
        {
            return new Dictionary<Unit, string>
            {
                { Unit.Nanometers, "nm" }, { Unit.Millimeters, "mm" }, { Unit.Centimeters, "cm" },
                { Unit.Meters, "m" }, { Unit.Kilometers, "km" }, { Unit.Inches, "in" }, { Unit.Feet, "ft" },
                { Unit.Yards, "yd" }, { Unit.Miles, "mi" }, { Unit.Microns, "µm" }, { Unit.Pixels, "px" },
                { Unit.Mil, "mil" }, { Unit.Nmi, "nmi" }
            };
        }

        /// <summary>
        /// The calibration units, Nanometers (1) to Pixels (11): index i holds the name of the Unit
        /// whose value is i + 1.
        /// </summary>
        public static string[] GetUnitNames()
        {
            return new[] { "Nanometers", "Millimeters", "Centimeters", "Meters", "Kilometers", "Inches", "Feet", "Yards", "Miles", "Microns", "Pixels" };
        }
    }
}
