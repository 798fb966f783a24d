// Stands in for RenviTra.IEvolution's IEAnnotations: the vector objects drawn over a viewer's image.
using System.Collections.Generic;
using System.Drawing;

namespace RenviTra.IEvolution
{
    public partial class IEAnnotations
    {
        private readonly IEViewer m_Viewer;
        private readonly List<IEObject> m_Objects = new List<IEObject>();

        internal IEAnnotations(IEViewer viewer)
        {
            m_Viewer = viewer;
        }

        public int ObjectsCount
        {
            get { return m_Objects.Count; }
        }

        public IEObject GetObjectFromIndex(int index)
        {
            return m_Objects[index];
        }

        public void AddObject(IEObject obj)
        {
            m_Objects.Add(obj);
            m_Viewer.Invalidate();
        }

        public void RemoveObject(IEObject obj)
        {
            m_Objects.Remove(obj);
            m_Viewer.Invalidate();
        }

        public void RemoveAllObjects()
        {
            m_Objects.Clear();
            m_Viewer.Invalidate();
        }

        public int SelectedObjectsCount
        {
            get { return m_Objects.FindAll(o => o.Selected).Count; }
        }

        public IEObject GetSelected(int index)
        {
            return m_Objects.FindAll(o => o.Selected)[index];
        }

        /// <summary>
        /// Adds a copy of every object to dest.
        /// </summary>
        public void CopyTo(IEAnnotations dest)
        {
            foreach (IEObject obj in m_Objects)
            {
                dest.AddObject(obj.Clone());
            }
        }

        /// <summary>
        /// Adds a copy of every selected object to dest.
        /// </summary>
        public void CopySelectedObjectsTo(IEAnnotations dest)
        {
            foreach (IEObject obj in m_Objects.FindAll(o => o.Selected))
            {
                dest.AddObject(obj.Clone());
            }
        }

        internal void Draw(Graphics g)
        {
            foreach (IEObject obj in m_Objects)
            {
                obj.Draw(g, m_Viewer);
            }
        }
    }
}
