using System;
using Calsaria.Quantify.Framework;
using System.Drawing;

namespace Quantify.Framework.DelegatesAndArguments
{
    /// <summary>
    /// Event data wrapping a figure with optional style overrides; every nullable colour, size and
    /// width, and the font name, stays null unless set, so unset differs from chosen.
    /// </summary>
    public class QFigureEventArgs : EventArgs
    {
        public QFigure Figure { get; set; }

        public Color? FigureColor { get; set; }

        public Color? ResultBoxBackColor { get; set; }

        public Color? ResultBoxFontColor { get; set; }

        public float? ResultBoxFontSize { get; set; }

        public string ResultBoxFontName { get; set; }

        public int? FigureWidth { get; set; }

        public QFigureEventArgs(QFigure figure)
        {
            Figure = figure;
        }
    }
}
