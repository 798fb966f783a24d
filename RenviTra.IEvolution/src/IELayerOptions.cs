/*
 * Exposes a view's layer options as boolean properties, each forwarding to its own static
 * TImageEnViewContainer function with the view handle. A false flag reads the current value and a
 * true flag writes the passed value. Nothing is stored on the managed side, so every read goes to
 * the native view.
 */
namespace RenviTra.IEvolution
{
    public class IELayerOptions
    {
        #region Private Members

        /// <summary>
        /// View handle fixed at construction; every property passes it as the first argument, so
        /// all options here apply to that one view.
        /// </summary>
        private System.UInt64 hview;
        
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of the class
        /// </summary>
        internal IELayerOptions(System.UInt64 hview_)
        {
            // The constructor is internal, so only code in this assembly can create an instance
            // and supply its handle.
            hview = hview_;
        }
        #endregion

        #region AllowMultiSelect
        /// <summary>
        /// The getter sends false for both the flag and the value, and returns the native bool
        /// unchanged.
        /// </summary>
        public bool AllowMultiSelect
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayerOptions_AllowMultiSelect(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayerOptions_AllowMultiSelect(hview, true, value);
            }
        }
        #endregion

        #region AutoSelectMask
        public bool AutoSelectMask
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayerOptions_AutoSelectMask(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayerOptions_AutoSelectMask(hview, true, value);
            }
        }
        #endregion

        #region AutoUndoChangesByUser
        /// <summary>
        /// AutoUndoChangesByUser and AutoUndoChangesByCode call separate native functions, so each
        /// can be switched on without changing the other.
        /// </summary>
        public bool AutoUndoChangesByUser
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayerOptions_AutoUndoChangesByUser(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayerOptions_AutoUndoChangesByUser(hview, true, value);
            }
        }
        #endregion

        #region AutoUndoChangesByCode
        public bool AutoUndoChangesByCode
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayerOptions_AutoUndoChangesByCode(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayerOptions_AutoUndoChangesByCode(hview, true, value);
            }
        }
        #endregion

        #region AutoPromptForImage
        public bool AutoPromptForImage
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayerOptions_AutoPromptForImage(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayerOptions_AutoPromptForImage(hview, true, value);
            }
        }
        #endregion

        #region AutoFixBorders
        /// <summary>
        /// AutoFixBorders and AutoFixRotation also have separate functions, so setting one sends
        /// nothing for the other.
        /// </summary>
        public bool AutoFixBorders
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayerOptions_AutoFixBorders(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayerOptions_AutoFixBorders(hview, true, value);
            }
        }
        #endregion

        #region AutoFixRotation
        public bool AutoFixRotation
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayerOptions_AutoFixRotation(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayerOptions_AutoFixRotation(hview, true, value);
            }
        }
        #endregion

        #region DynamicCanvas
        /// <summary>
        /// As with the other options, a write takes effect only through the native call; no managed
        /// validation or event runs before or after it.
        /// </summary>
        public bool DynamicCanvas
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayerOptions_DynamicCanvas(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayerOptions_DynamicCanvas(hview, true, value);
            }
        }
        #endregion
    }
}
