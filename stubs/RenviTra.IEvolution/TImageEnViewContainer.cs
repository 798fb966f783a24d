// Stands in for the native view entry points of the RenviTra.IEvolution engine: per-view state kept under the view handle.
using System.Collections.Generic;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// State the engine keeps for one view: the mouse-tool bit mask, the vector tools, the layer options
    /// and the crop tool's settings.
    /// </summary>
    public partial class IEViewState
    {
        public IEViewer Viewer;
        public int MouseInteract;
        public bool[] VectorTools = new bool[16];
        public Dictionary<string, bool> LayerOptions = new Dictionary<string, bool>();
        public int CropMode;
        public bool CropDrawGuides;
        public double CropLockAspectRatio;
        public int CropLockWidth;
        public int CropLockHeight;
        public int CropAntialiasMode;
        public bool CropSelected;
        public bool[] CropOptions = new bool[5];
        public System.Drawing.PointF[] CropCorners;
    }

    public partial class TImageEnViewContainer
    {
        private static readonly Dictionary<ulong, IEViewState> m_Views = new Dictionary<ulong, IEViewState>();
        private static ulong m_LastHandle;

        /// <summary>
        /// Creates the engine state of a new view and returns its handle.
        /// </summary>
        public static ulong TImageEnViewCreate(IEViewer viewer)
        {
            lock (m_Views)
            {
                ulong handle = ++m_LastHandle;
                m_Views[handle] = new IEViewState { Viewer = viewer };
                return handle;
            }
        }

        public static void TImageEnViewDestroy(ulong hview)
        {
            lock (m_Views)
            {
                m_Views.Remove(hview);
            }
        }

        public static IEViewState GetState(ulong hview)
        {
            lock (m_Views)
            {
                return m_Views[hview];
            }
        }

        public static int TImageEnViewGetMouseInteract(ulong hview)
        {
            return GetState(hview).MouseInteract;
        }

        public static void TImageEnViewSetMouseInteract(ulong hview, int bit, bool on)
        {
            IEViewState state = GetState(hview);
            state.MouseInteract = on ? state.MouseInteract | bit : state.MouseInteract & ~bit;
        }

        public static bool TImageEnVectMouseInteractVt(ulong hview, bool write, int index, bool value)
        {
            IEViewState state = GetState(hview);
            if (write)
            {
                state.VectorTools[index] = value;
            }
            return state.VectorTools[index];
        }

        private static bool LayerOption(ulong hview, string name, bool write, bool value)
        {
            IEViewState state = GetState(hview);
            if (write)
            {
                state.LayerOptions[name] = value;
            }
            bool result;
            return state.LayerOptions.TryGetValue(name, out result) && result;
        }

        public static bool TImageEnViewLayerOptions_AllowMultiSelect(ulong hview, bool write, bool value)
        {
            return LayerOption(hview, "AllowMultiSelect", write, value);
        }

        public static bool TImageEnViewLayerOptions_AutoSelectMask(ulong hview, bool write, bool value)
        {
            return LayerOption(hview, "AutoSelectMask", write, value);
        }

        public static bool TImageEnViewLayerOptions_AutoUndoChangesByUser(ulong hview, bool write, bool value)
        {
            return LayerOption(hview, "AutoUndoChangesByUser", write, value);
        }

        public static bool TImageEnViewLayerOptions_AutoUndoChangesByCode(ulong hview, bool write, bool value)
        {
            return LayerOption(hview, "AutoUndoChangesByCode", write, value);
        }

        public static bool TImageEnViewLayerOptions_AutoPromptForImage(ulong hview, bool write, bool value)
        {
            return LayerOption(hview, "AutoPromptForImage", write, value);
        }

        public static bool TImageEnViewLayerOptions_AutoFixBorders(ulong hview, bool write, bool value)
        {
            return LayerOption(hview, "AutoFixBorders", write, value);
        }

        public static bool TImageEnViewLayerOptions_AutoFixRotation(ulong hview, bool write, bool value)
        {
            return LayerOption(hview, "AutoFixRotation", write, value);
        }

        public static bool TImageEnViewLayerOptions_DynamicCanvas(ulong hview, bool write, bool value)
        {
            return LayerOption(hview, "DynamicCanvas", write, value);
        }
    }
}
