/*
 * Keeps one snapshot of annotations together with a calibration length and measure unit, and later
 * reports whether current values differ from it. SaveObjectsAndCalibrationParamsState fills the
 * snapshot. IsChangedObjectsAndCalibrationParamsState compares against it. Reset makes the tracker
 * report no change until the next save.
 */
using System.Collections.Generic;
using RenviTra.IEvolution;
using Calsaria.Quantify.Framework;

namespace Quantify.IEvolutionImplementation.ChangesTrackers
{
    internal class ChangesTracker
    {
        private IEViewer m_Viewer;
        private double m_calibrationLenght;
        private IEMeasureUnits m_measureUnit;
        /// <summary>
        /// True until the first save and again after Reset; while true, the change check returns
        /// false without looking at any argument.
        /// </summary>
        private bool m_isEmpty;

        public ChangesTracker()
        {
            m_isEmpty = true;
        }

        public void SaveObjectsAndCalibrationParamsState(IEAnnotations annotations, double calibrationLenght, IEMeasureUnits measureUnit)
        {
            m_isEmpty = false;
            // A new viewer is created on every save, so the snapshot's annotation list starts from
            // a fresh viewer rather than from an earlier snapshot.
            m_Viewer = new IEViewer();
            annotations.CopyTo(m_Viewer.Image.Annotations);
            m_calibrationLenght = calibrationLenght;
            m_measureUnit = measureUnit;
        }

        public bool IsChangedObjectsAndCalibrationParamsState(IEAnnotations annotations, double calibrationLenght, IEMeasureUnits measureUnit)
        {
            if (m_isEmpty)
                return false;

            // Exact double comparison, so any difference in calibration length counts as a change.
            if ((calibrationLenght != m_calibrationLenght) || (measureUnit != m_measureUnit) ||
                (m_Viewer.Image.Annotations.ObjectsCount != annotations.ObjectsCount))
            {
                return true;
            }

            for (int i = 0; i < m_Viewer.Image.Annotations.ObjectsCount; i++)
            {
                bool isExists = false;
                var obj = m_Viewer.Image.Annotations.GetObjectFromIndex(i);
                // Only rulers and polylines are compared by content; other object kinds affect the
                // result only through ObjectsCount. Each saved object is matched on its own, so
                // one current object can satisfy several saved ones.
                if (obj is IEObjectRuler || obj is IEObjectPolyLine)
                {
                    for (int j = 0; j < annotations.ObjectsCount; j++)
                    {
                        var actualObject = annotations.GetObjectFromIndex(j);
                        if (obj.IsEquals(actualObject))
                        {
                            isExists = true;
                            break;
                        }
                    }

                    if (!isExists)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void Reset()
        {
            // Only clears the flag; the stored viewer and values stay until the next save replaces
            // them.
            m_isEmpty = true;
        }
    }
}
