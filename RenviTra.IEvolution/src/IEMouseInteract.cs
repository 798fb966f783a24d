/*
 * Maps a view's mouse interaction modes to boolean properties through two native mechanisms keyed
 * by the same view handle. The first group, Zoom through CreateTextLayers, reads one integer bit
 * mask from TImageEnViewGetMouseInteract and tests a single power-of-two bit per property. Its
 * setters pass that bit and the desired bool to TImageEnViewSetMouseInteract. The second group,
 * MeasureArea through UnStampMode, calls TImageEnVectMouseInteractVt with an index from 0 to 15
 * and a read/write flag. Nothing is cached, so each property read makes a fresh native call.
 */
namespace RenviTra.IEvolution
{
    public class IEMouseInteract
    {
        #region Private Members

        /// <summary>
        /// View handle stored once; both the mask functions and the indexed function receive it as
        /// their first argument.
        /// </summary>
        private System.UInt64 hview;
        
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of the class
        /// </summary>
        internal IEMouseInteract(System.UInt64 hview_)
        {
            hview = hview_;
        }
        #endregion

        #region Zoom
        /// <summary>
        /// Bit 1 of the mask. For example, a mask of 6 (binary 110) reads Zoom false, Scroll true
        /// and Select true.
        /// </summary>
        public bool Zoom
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 1) != 0;
            }
            set
            {
                // Only this bit and the bool are passed, not a rebuilt mask, so this setter
                // neither reads nor combines the current mask itself.
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 1, value);
            }
        }
        #endregion

        #region Scroll
        /// <summary>
        /// Bit 2. Each property in this group tests a different single bit, doubling from 1 up to
        /// 131072, so no two properties read the same bit.
        /// </summary>
        public bool Scroll
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 2) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 2, value);
            }
        }
        #endregion

        #region Select
        /// <summary>
        /// Bit 4. Because the test is AND followed by a non-zero check, any other bits set in the
        /// mask do not affect this result.
        /// </summary>
        public bool Select
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 4) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 4, value);
            }
        }
        #endregion

        #region SelectPolygon
        public bool SelectPolygon
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 8) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 8, value);
            }
        }
        #endregion

        #region SelectCircle
        /// <summary>
        /// Bit 16. The AND keeps only this bit, so a mask of 20 (16 + 4) reads SelectCircle true
        /// along with Select.
        /// </summary>
        public bool SelectCircle
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 16) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 16, value);
            }
        }
        #endregion

        #region SelectZoom
        public bool SelectZoom
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 32) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 32, value);
            }
        }
        #endregion

        #region SelectMagicWand
        /// <summary>
        /// Bit 64, read and written the same way as the other selection modes.
        /// </summary>
        public bool SelectMagicWand
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 64) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 64, value);
            }
        }
        #endregion

        #region SelectLasso
        public bool SelectLasso
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 128) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 128, value);
            }
        }
        #endregion

        #region MoveLayers
        /// <summary>
        /// MoveLayers, ResizeLayers and RotateLayers use bits 256, 512 and 1024, so each needs its
        /// own setter call to change.
        /// </summary>
        public bool MoveLayers
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 256) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 256, value);
            }
        }
        #endregion

        #region ResizeLayers
        public bool ResizeLayers
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 512) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 512, value);
            }
        }
        #endregion

        #region RotateLayers
        public bool RotateLayers
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 1024) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 1024, value);
            }
        }
        #endregion

        #region MovingScroll
        public bool MovingScroll
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 2048) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 2048, value);
            }
        }
        #endregion

        #region CropTool
        /// <summary>
        /// Bit 4096. A mask of 4097 (4096 + 1) reads both CropTool and Zoom as true.
        /// </summary>
        public bool CropTool
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 4096) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 4096, value);
            }
        }
        #endregion

        #region CreateImageLayers
        /// <summary>
        /// Bit 8192. CreateImageLayers, CreateShapeLayers, CreateLineLayers, CreatePolylineLayers
        /// and CreateTextLayers occupy consecutive bits from 8192 to 131072.
        /// </summary>
        public bool CreateImageLayers
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 8192) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 8192, value);
            }
        }
        #endregion

        #region CreateShapeLayers
        public bool CreateShapeLayers
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 16384) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 16384, value);
            }
        }
        #endregion

        #region CreateLineLayers

        /// <summary>
        /// Bit 32768 is the highest bit that fits in 16 bits. The next two properties use 65536 and
        /// 131072, so the mask must carry more than 16 bits for them to read true.
        /// </summary>
        public bool CreateLineLayers
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 32768) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 32768, value);
            }
        }

        #endregion

        #region CreatePolylineLayers
        /// <summary>
        /// Bit 65536; a mask of 98304 (65536 + 32768) reads both CreatePolylineLayers and
        /// CreateLineLayers as true.
        /// </summary>
        public bool CreatePolylineLayers
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 65536) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 65536, value);
            }
        }
        #endregion

        #region CreateTextLayers
        /// <summary>
        /// Bit 131072 is the highest bit read here; a mask of exactly 131072 reads only
        /// CreateTextLayers as true in this group.
        /// </summary>
        public bool CreateTextLayers
        {
            get
            {
                return (TImageEnViewContainer.TImageEnViewGetMouseInteract(hview) & 131072) != 0;
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetMouseInteract(hview, 131072, value);
            }
        }
        #endregion

        #region MeasureArea
        /// <summary>
        /// First property of the indexed group: index 0 with a false flag reads, and with a true
        /// flag writes the passed value. The getter sends false as the value.
        /// </summary>
        public bool MeasureArea
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 0, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 0, value);
            }
        }
        #endregion

        #region MeasureLenght
        /// <summary>
        /// Index 1. The getter and setter pass the same index; changing it in only one of them
        /// would read a different mode from the one written.
        /// </summary>
        public bool MeasureLength
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 1, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 1, value);
            }
        }
        #endregion

        #region PutLine
        public bool PutLine
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 2, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 2, value);
            }
        }
        #endregion

        #region PutBox
        public bool PutBox
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 3, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 3, value);
            }
        }
        #endregion

        #region PutEllipse
        public bool PutEllipse
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 4, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 4, value);
            }
        }
        #endregion

        #region PutBitmap
        /// <summary>
        /// Index 5. Indices run consecutively from 0 to 15 across this group, one per property,
        /// with none repeated.
        /// </summary>
        public bool PutBitmap
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 5, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 5, value);
            }
        }
        #endregion

        #region PutText
        public bool PutText
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 6, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 6, value);
            }
        }
        #endregion

        #region ObjectSelect
        /// <summary>
        /// Index 7. Each indexed property is queried through its own call, so reading several modes
        /// costs one native call apiece.
        /// </summary>
        public bool ObjectSelect
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 7, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 7, value);
            }
        }
        #endregion

        #region DragLen
        /// <summary>
        /// Index 8, with the same read/write pattern as its neighbours.
        /// </summary>
        public bool DragLen
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 8, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 8, value);
            }
        }
        #endregion

        #region PutRuler
        public bool PutRuler
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 9, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 9, value);
            }
        }
        #endregion

        #region PutPolyline
        /// <summary>
        /// Index 10. Unlike the bit group, this index is a plain ordinal rather than a bit, so
        /// indices are never OR-combined and each mode is queried on its own.
        /// </summary>
        public bool PutPolyline
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 10, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 10, value);
            }
        }
        #endregion

        #region PutAngle
        public bool PutAngle
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 11, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 11, value);
            }
        }
        #endregion

        #region PutMemo
        public bool PutMemo
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 12, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 12, value);
            }
        }
        #endregion

        #region PutLineLabel
        /// <summary>
        /// Index 13, passed identically by its getter and setter.
        /// </summary>
        public bool PutLineLabel
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 13, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 13, value);
            }
        }
        #endregion

        #region EditPolyline
        public bool EditPolyline
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 14, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 14, value);
            }
        }
        #endregion

        #region UnStampMode
        /// <summary>
        /// Index 15 is the last index used in this group.
        /// </summary>
        public bool UnStampMode
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 15, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 15, value);
            }
        }
        #endregion
    }
}
