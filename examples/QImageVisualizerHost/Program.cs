// Plays the debugger's part for QImageVisualizer: stores a QImage in a SQLite file, reads it back on a new data
// layer (as after a restart) and hands it to the visualizer, which shows it in a dialog.
// Usage: mono QImageVisualizerHost.exe [database file] [image file]
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.Framework.Visualizers;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Microsoft.VisualStudio.DebuggerVisualizers;
using Quantify.Framework.Domain;

namespace QImageVisualizerHost
{
    internal static class Program
    {
        private class Host : IDialogVisualizerService, IVisualizerObjectProvider
        {
            private readonly object m_Object;

            public Host(object inspected)
            {
                m_Object = inspected;
            }

            public object GetObject()
            {
                return m_Object;
            }
        }

        [STAThread]
        private static void Main(string[] args)
        {
            string database = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "QImageVisualizerHost", "quantify.db");
            string connection = "XpoProvider=SQLite;Data Source=" + ConnectionProviderSql.EscapeConnectionStringArgument(database);

            XpoDefault.DataLayer = XpoDefault.GetDataLayer(connection, AutoCreateOption.DatabaseAndSchema);
            QProjectItem course = QWorkspace.CreateWorkspaceWithDefaultNames().Projects[0].ProjectItems[0];
            QImage stored = args.Length > 1 ? course.AddImage(args[1], true) : course.AddImage(DrawSample(), true);
            Console.WriteLine("Stored image {0} of {1} in {2}", stored.Oid, course.Name, database);

            // A new data layer on the same file: the image is read from the store, not from memory.
            XpoDefault.DataLayer = XpoDefault.GetDataLayer(connection, AutoCreateOption.DatabaseAndSchema);
            QImage loaded = Session.DefaultSession.Query<QImage>().Single(i => i.Oid == stored.Oid);
            Host host = new Host(loaded);
            new QImageVisualizer().ShowVisualizer(host, host);
        }

        private static Image DrawSample()
        {
            Bitmap bitmap = new Bitmap(320, 200);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.LightSteelBlue);
                graphics.FillEllipse(Brushes.OrangeRed, 40, 30, 140, 140);
                graphics.DrawString("QImage from SQLite", SystemFonts.DefaultFont, Brushes.Black, 150, 170);
            }
            return bitmap;
        }
    }
}
