// Stands in for the native crop tool entry points of the RenviTra.IEvolution engine: settings kept under the view handle.
namespace RenviTra.IEvolution
{
    public partial class TIECropToolInteraction
    {
        public static int TIECropToolInteractionGetSetMode(ulong h, bool write, int mode)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            if (write)
            {
                state.CropMode = mode;
            }
            return state.CropMode;
        }

        /// <summary>
        /// Applies the crop frame to the view's image and drops the frame.
        /// </summary>
        public static void TIECropToolInteractionCrop(ulong h)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            if (state.CropSelected && state.Viewer != null)
            {
                state.Viewer.ApplyCropFrame(state);
            }
            TIECropToolInteractionCancel(h);
        }

        public static void TIECropToolInteractionCancel(ulong h)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            state.CropSelected = false;
            state.CropCorners = null;
            TIECropToolInteractionRefresh(h);
        }

        public static void TIECropToolInteractionRefresh(ulong h)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            if (state.Viewer != null)
            {
                state.Viewer.Invalidate();
            }
        }

        public static bool TIECropToolInteractionDrawGuides(ulong h, bool write, bool value)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            if (write)
            {
                state.CropDrawGuides = value;
            }
            return state.CropDrawGuides;
        }

        public static double TIECropToolInteractionLockAspectRatio(ulong h, bool write, double value)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            if (write)
            {
                state.CropLockAspectRatio = value;
            }
            return state.CropLockAspectRatio;
        }

        public static int TIECropToolInteractionLockWidth(ulong h, bool write, int value)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            if (write)
            {
                state.CropLockWidth = value;
            }
            return state.CropLockWidth;
        }

        public static int TIECropToolInteractionLockHeight(ulong h, bool write, int value)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            if (write)
            {
                state.CropLockHeight = value;
            }
            return state.CropLockHeight;
        }

        public static int TIECropToolInteractionAntialiasMode(ulong h, bool write, int value)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            if (write)
            {
                state.CropAntialiasMode = value;
            }
            return state.CropAntialiasMode;
        }

        public static bool TIECropToolInteractionSelected(ulong h, bool write, bool value)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            if (write)
            {
                state.CropSelected = value;
            }
            return state.CropSelected;
        }

        public static bool TIECropToolInteractionOptionsGetSet(ulong h, bool write, int option, bool value)
        {
            IEViewState state = TImageEnViewContainer.GetState(h);
            if (write)
            {
                state.CropOptions[option] = value;
            }
            return state.CropOptions[option];
        }
    }
}
