/*
 * Wraps a native crop-tool object identified by a 64-bit handle. Its mode, guide, lock, antialias,
 * selection and behaviour settings are properties, and crop, cancel and refresh are methods. Every
 * member forwards straight to a static function of TIECropToolInteraction with the stored handle,
 * so nothing is cached and each read returns whatever the native side holds at that moment. Each
 * setting uses one function for both directions: a false flag with a zero or false value reads,
 * and a true flag with the new value writes. The five behaviour options share a single function
 * and differ only by an integer index.
 */
namespace RenviTra.IEvolution
{
    public class CropToolInteraction
    {
        public enum CropMode
        {
            Rectangle,
            Perspective
        }
        
        #region Private Members
        /// <summary>
        /// Handle set once in the constructor and passed unchanged as the first argument of every
        /// native call; nothing in this class reassigns it.
        /// </summary>
        private System.UInt64 handle;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of the class
        /// </summary>
        internal CropToolInteraction(System.UInt64 handle_)
        {
            handle = handle_;
        }
        #endregion

        #region Mode
        /// <summary>
        /// The read casts the returned integer to CropMode, so 0 gives Rectangle and 1 gives
        /// Perspective by the enum's default numbering; any other integer becomes an unnamed
        /// CropMode value rather than raising an error.
        /// </summary>
        public CropMode Mode
        {
            get
            {
                return (CropMode)TIECropToolInteraction.TIECropToolInteractionGetSetMode(handle, false, 0);
            }
            set
            {
                // Writes the enum's underlying integer, so setting Perspective sends 1 with the
                // true flag.
                TIECropToolInteraction.TIECropToolInteractionGetSetMode(handle, true, (int)value);
            }
        }
        #endregion

        #region Crop
        /// <summary>
        /// Crop, Cancel and Refresh pass only the handle and return nothing, so callers get no
        /// result to check from any of them.
        /// </summary>
        public void Crop()
        {
            TIECropToolInteraction.TIECropToolInteractionCrop(handle);
        }
        #endregion

        #region Cancel
        public void Cancel()
        {
            TIECropToolInteraction.TIECropToolInteractionCancel(handle);
        }
        #endregion

        #region Refresh
        public void Refresh()
        {
            TIECropToolInteraction.TIECropToolInteractionRefresh(handle);
        }
        #endregion

        #region DrawGuides
        public bool DrawGuides
        {
            get
            {
                return TIECropToolInteraction.TIECropToolInteractionDrawGuides(handle, false, false);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionDrawGuides(handle, true, value);
            }
        }
        #endregion

	    #region LockAspectRatio
        /// <summary>
        /// Same get/set pattern as DrawGuides but carrying a double, so a fractional ratio such as
        /// 1.5 passes to the native call without rounding.
        /// </summary>
        public double LockAspectRatio
        {
            get
            {
                return TIECropToolInteraction.TIECropToolInteractionLockAspectRatio(handle, false, 0);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionLockAspectRatio(handle, true, value);
            }
        }
        #endregion

        #region LockWidth
        /// <summary>
        /// LockWidth and LockHeight each use their own native function, so setting one sends
        /// nothing for the other from this side.
        /// </summary>
        public int LockWidth
        {
            get
            {
                return TIECropToolInteraction.TIECropToolInteractionLockWidth(handle, false, 0);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionLockWidth(handle, true, value);
            }
        }
        #endregion

        #region LockHeight
        public int LockHeight
        {
            get
            {
                return TIECropToolInteraction.TIECropToolInteractionLockHeight(handle, false, 0);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionLockHeight(handle, true, value);
            }
        }
        #endregion

        #region AntialiasMode
        /// <summary>
        /// The value is cast through int in both directions, so AntialiasMode's numbering has to
        /// match the integers the native function reads and returns.
        /// </summary>
        public AntialiasMode AntialiasMode
        {
            get
            {
                return (AntialiasMode)TIECropToolInteraction.TIECropToolInteractionAntialiasMode(handle, false, 0);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionAntialiasMode(handle, true, (int)value);
            }
        }
        #endregion

        #region Selected
        public bool Selected
        {
            get
            {
                return TIECropToolInteraction.TIECropToolInteractionSelected(handle, false, false);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionSelected(handle, true, value);
            }
        }
        #endregion

        #region AllowResizing
        /// <summary>
        /// Option index 0 on the shared options function; AllowRotating, AllowMoving,
        /// SideGripsRespectLocks and SizeLocksAreMinimums use 1 to 4 on the same function, so
        /// changing an index here would read and write a different option.
        /// </summary>
        public bool AllowResizing
        {
            get
            {
                return TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, false, 0, false);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, true, 0, value);
            }
        }
        #endregion

        #region AllowRotating
        public bool AllowRotating
        {
            get
            {
                return TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, false, 1, false);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, true, 1, value);
            }
        }
        #endregion

        #region AllowMoving
        public bool AllowMoving
        {
            get
            {
                return TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, false, 2, false);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, true, 2, value);
            }
        }
        #endregion

        #region SideGripsRespectLocks
        public bool SideGripsRespectLocks
        {
            get
            {
                return TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, false, 3, false);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, true, 3, value);
            }
        }
        #endregion

        #region SizeLocksAreMinimums
        /// <summary>
        /// Index 4 is the highest one used; its getter and setter must keep the same index, or a
        /// write would not show up in the next read.
        /// </summary>
        public bool SizeLocksAreMinimums
        {
            get
            {
                return TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, false, 4, false);
            }
            set
            {
                TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, true, 4, value);
            }
        }
        #endregion
    }
}
