/*
 * Keeps a snapshot of the selected annotation objects in a private viewer and compares the current
 * selection with it in both directions. SaveObjectsState empties the snapshot and copies the
 * selection into it. IsChangedObjectsState reports saved rulers, polylines or angles that are no
 * longer selected. GetChanges returns selected ones that are not in the snapshot. IsWorking and
 * RequiredToSaveState are plain flags that start false and are read and written only by callers.
 */
using RenviTra.IEvolution;
using System.Collections.Generic;
using System;

namespace Quantify.IEvolutionImplementation.ChangesTrackers
{
    internal class SelectedObjectsChangesTracker
    {
        private IEViewer m_Viewer;

        public SelectedObjectsChangesTracker()
        {
            // If the IEViewer constructor throws, the exception is swallowed, m_Viewer stays null
            // and both flags keep their default false.
            try
			{
                m_Viewer = new IEViewer();
                IsWorking = false;
                RequiredToSaveState = false;
			}
            catch(Exception )
            {
                // IEViewer constructor was failed.
            }
        }

        public void SaveObjectsState(IEAnnotations annotations)
        {
            // Reset comes first so the snapshot holds only this call's selection instead of adding
            // to the previous one.
            Reset();
            annotations.CopySelectedObjectsTo(m_Viewer.Image.Annotations);
        }

        /// <summary>
        /// Checks only one direction. For example, with saved {ruler A} and selection {A, angle B},
        /// this returns false because A is still selected, while GetChanges returns [B].
        /// </summary>
        public bool IsChangedObjectsState(IEAnnotations annotations)
        {
            for (int i = 0; i < m_Viewer.Image.Annotations.ObjectsCount; i++)
            {
                bool isExists = false;
                var obj = m_Viewer.Image.Annotations.GetObjectFromIndex(i);
                // Other object kinds in the snapshot are ignored, so they never cause a change to
                // be reported.
                if (obj is IEObjectRuler || obj is IEObjectPolyLine || obj is IEObjectAngle)
                {
                    for (int j = 0; j < annotations.SelectedObjectsCount; j++)
                    {
                        var actualObject = annotations.GetSelected(j);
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

        /// <summary>
        /// The reverse of IsChangedObjectsState: it collects selected rulers, polylines and angles
        /// that have no equal object in the snapshot, keeping selection order. If the snapshot is
        /// empty, every such selected object is returned.
        /// </summary>
        public IEnumerable<IEObject> GetChanges(IEAnnotations annotations)
        {
            var result = new List<IEObject>();
            for (int i = 0; i < annotations.SelectedObjectsCount; i++)
            {
                bool isExists = false;
                var selectedObj = annotations.GetSelected(i);
                if (selectedObj is IEObjectRuler || selectedObj is IEObjectPolyLine || selectedObj is IEObjectAngle)
                {
                    for (int j = 0; j < m_Viewer.Image.Annotations.ObjectsCount; j++)
                    {
                        var actualObject = m_Viewer.Image.Annotations.GetObjectFromIndex(j);
                        if (selectedObj.IsEquals(actualObject))
                        {
                            isExists = true;
                            break;
                        }
                    }

                    if (!isExists)
                    {
                        result.Add(selectedObj);
                    }
                }
            }

            return result;
        }

        public void Reset()
        {
            // After this, IsChangedObjectsState returns false until the next save.
            m_Viewer.Image.Annotations.RemoveAllObjects();
        }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is working.
        /// </summary>
        public bool IsWorking { get; set; }
        
        /// <summary>
        ///     Gets or sets a value indicating whether required to save state.
        /// </summary>
        public bool RequiredToSaveState { get; set; }
    }
}
