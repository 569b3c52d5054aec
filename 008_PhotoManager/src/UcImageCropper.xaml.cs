/*
 * Shows an image zoomed inside a scroll viewer, lets the user place a crop frame on it, and cuts
 * that frame out of the source file with System.Drawing. Setting ImageUrl loads the file into a
 * SelectionCanvas. The CropImage event, or the crateFoto/crateFirma methods, then move the frame
 * (the Border at child index 1) and a fresh image onto a DragCanvas and call SaveCroppedImage.
 * SaveCroppedImage maps the frame from zoomed display units back to source pixels, writes a JPEG
 * under a rotating temp name and raises BitmapCropped or BitmapFirmaCropped. Rotation clicks,
 * preset choices, schema additions and drag moves are only forwarded to subscribers through the
 * events. ImageUrl must be set before any crop method runs.
 */
namespace PhotoManager
{
    public partial class UcImageCropper : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Raised with the item chosen in cmbPresets, which is null when the selection is cleared.
        /// </summary>
        public delegate void HandlerSchemaSelected(PresetsSchema v_objSchemaSelected);

        /// <summary>
        /// Carries the stored photo and signature frame margins plus the current zoom factor.
        /// </summary>
        public delegate void HandlerAggiungiSchema(System.Windows.Thickness v_thickFoto, System.Windows.Thickness v_thickFirma, double v_dblZoomFactor);

        public delegate void HandlerRuotaDestra(object sender, System.Windows.Input.MouseButtonEventArgs e);

        public delegate void HandlerRuotaSinistra(object sender, System.Windows.Input.MouseButtonEventArgs e);

        /// <summary>
        /// Arguments arrive in the order left, top, right, bottom, as the DragCanvas reports them.
        /// </summary>
        public delegate void HandlerSelectionCanvasMoved(double v_left, double v_top, double v_right, double v_bottom);

        public delegate void HandlerBitmapCropped(System.Drawing.Bitmap v_objBitmap);

        public delegate void HandlerBitmapFirmaCropped(System.Drawing.Bitmap v_objBitmap);

        /// <summary>
        /// Backing delegates for the custom events below. Each raise site copies the field to a
        /// local and checks it for null, because it is null until the first subscription and again
        /// after the last removal.
        /// </summary>
        private HandlerSchemaSelected m_hdlSchemaSelected = null;
        private HandlerAggiungiSchema m_hdlAggiungiSchema = null;
        private HandlerRuotaDestra m_hdlRuotaDestra = null;
        private HandlerRuotaSinistra m_hdlRuotaSinistra = null;
        private HandlerSelectionCanvasMoved m_hdlSelectionCanvasMoved = null;
        private HandlerBitmapCropped m_hdlBitmapCropped = null;
        private HandlerBitmapFirmaCropped m_hdlBitmapFirmaCropped = null;

        /// <summary>
        /// Add and remove run a lock-free retry loop: they read the field, build the new invocation
        /// list, and store it only if the field still holds the value that was read. If another
        /// thread changed the field in between, the loop repeats, so no concurrent subscription is
        /// lost.
        /// </summary>
        public event HandlerSchemaSelected SchemaSelected
        {
            add
            {
                HandlerSchemaSelected hdlSchemaSelected = m_hdlSchemaSelected;
                HandlerSchemaSelected hdlSchemaSelectedOld;
                do
                {
                    hdlSchemaSelectedOld = hdlSchemaSelected;
                    // Combining with a null list just yields the new handler, so the first
                    // subscription needs no special case.
                    HandlerSchemaSelected value2 = (HandlerSchemaSelected)System.Delegate.Combine(hdlSchemaSelectedOld, value);
                    hdlSchemaSelected = System.Threading.Interlocked.CompareExchange(ref m_hdlSchemaSelected, value2, hdlSchemaSelectedOld);
                }
                while ((object)hdlSchemaSelected != hdlSchemaSelectedOld);
            }
            remove
            {
                HandlerSchemaSelected hdlSchemaSelected = m_hdlSchemaSelected;
                HandlerSchemaSelected hdlSchemaSelectedOld;
                do
                {
                    hdlSchemaSelectedOld = hdlSchemaSelected;
                    // Removing the last handler gives back null, and this is why every raise site
                    // tests for null.
                    HandlerSchemaSelected value2 = (HandlerSchemaSelected)System.Delegate.Remove(hdlSchemaSelectedOld, value);
                    hdlSchemaSelected = System.Threading.Interlocked.CompareExchange(ref m_hdlSchemaSelected, value2, hdlSchemaSelectedOld);
                }
                while ((object)hdlSchemaSelected != hdlSchemaSelectedOld);
            }
        }

        /// <summary>
        /// Same compare-exchange add and remove as SchemaSelected. It is raised when the add-schema
        /// image receives a left mouse-up.
        /// </summary>
        public event HandlerAggiungiSchema AggiungiSchema
        {
            add
            {
                HandlerAggiungiSchema hdlAggiungiSchema = m_hdlAggiungiSchema;
                HandlerAggiungiSchema hdlAggiungiSchemaOld;
                do
                {
                    hdlAggiungiSchemaOld = hdlAggiungiSchema;
                    HandlerAggiungiSchema value2 = (HandlerAggiungiSchema)System.Delegate.Combine(hdlAggiungiSchemaOld, value);
                    hdlAggiungiSchema = System.Threading.Interlocked.CompareExchange(ref m_hdlAggiungiSchema, value2, hdlAggiungiSchemaOld);
                }
                while ((object)hdlAggiungiSchema != hdlAggiungiSchemaOld);
            }
            remove
            {
                HandlerAggiungiSchema hdlAggiungiSchema = m_hdlAggiungiSchema;
                HandlerAggiungiSchema hdlAggiungiSchemaOld;
                do
                {
                    hdlAggiungiSchemaOld = hdlAggiungiSchema;
                    HandlerAggiungiSchema value2 = (HandlerAggiungiSchema)System.Delegate.Remove(hdlAggiungiSchemaOld, value);
                    hdlAggiungiSchema = System.Threading.Interlocked.CompareExchange(ref m_hdlAggiungiSchema, value2, hdlAggiungiSchemaOld);
                }
                while ((object)hdlAggiungiSchema != hdlAggiungiSchemaOld);
            }
        }

        /// <summary>
        /// Raised from the right-rotation control's mouse-up, passing that control's own sender and
        /// arguments along.
        /// </summary>
        public event HandlerRuotaDestra RuotaDestra
        {
            add
            {
                HandlerRuotaDestra hdlRuotaDestra = m_hdlRuotaDestra;
                HandlerRuotaDestra hdlRuotaDestraOld;
                do
                {
                    hdlRuotaDestraOld = hdlRuotaDestra;
                    HandlerRuotaDestra value2 = (HandlerRuotaDestra)System.Delegate.Combine(hdlRuotaDestraOld, value);
                    hdlRuotaDestra = System.Threading.Interlocked.CompareExchange(ref m_hdlRuotaDestra, value2, hdlRuotaDestraOld);
                }
                while ((object)hdlRuotaDestra != hdlRuotaDestraOld);
            }
            remove
            {
                HandlerRuotaDestra hdlRuotaDestra = m_hdlRuotaDestra;
                HandlerRuotaDestra hdlRuotaDestraOld;
                do
                {
                    hdlRuotaDestraOld = hdlRuotaDestra;
                    HandlerRuotaDestra value2 = (HandlerRuotaDestra)System.Delegate.Remove(hdlRuotaDestraOld, value);
                    hdlRuotaDestra = System.Threading.Interlocked.CompareExchange(ref m_hdlRuotaDestra, value2, hdlRuotaDestraOld);
                }
                while ((object)hdlRuotaDestra != hdlRuotaDestraOld);
            }
        }
        /// <summary>
        /// Raised from the left-rotation control's mouse-up, with the same pass-through of sender
        /// and arguments.
        /// </summary>
        public event HandlerRuotaSinistra RuotaSinistra
        {
            add
            {
                HandlerRuotaSinistra hdlRuotaSinistra = m_hdlRuotaSinistra;
                HandlerRuotaSinistra hdlRuotaSinistraOld;
                do
                {
                    hdlRuotaSinistraOld = hdlRuotaSinistra;
                    HandlerRuotaSinistra value2 = (HandlerRuotaSinistra)System.Delegate.Combine(hdlRuotaSinistraOld, value);
                    hdlRuotaSinistra = System.Threading.Interlocked.CompareExchange(ref m_hdlRuotaSinistra, value2, hdlRuotaSinistraOld);
                }
                while ((object)hdlRuotaSinistra != hdlRuotaSinistraOld);
            }
            remove
            {
                HandlerRuotaSinistra hdlRuotaSinistra = m_hdlRuotaSinistra;
                HandlerRuotaSinistra hdlRuotaSinistraOld;
                do
                {
                    hdlRuotaSinistraOld = hdlRuotaSinistra;
                    HandlerRuotaSinistra value2 = (HandlerRuotaSinistra)System.Delegate.Remove(hdlRuotaSinistraOld, value);
                    hdlRuotaSinistra = System.Threading.Interlocked.CompareExchange(ref m_hdlRuotaSinistra, value2, hdlRuotaSinistraOld);
                }
                while ((object)hdlRuotaSinistra != hdlRuotaSinistraOld);
            }
        }
        /// <summary>
        /// Raised after the DragCanvas reports a move, once CanvasMargin has been updated.
        /// </summary>
        public event HandlerSelectionCanvasMoved SelectionCanvasMoved
        {
            add
            {
                HandlerSelectionCanvasMoved hdlSelectionCanvasMoved = m_hdlSelectionCanvasMoved;
                HandlerSelectionCanvasMoved hdlSelectionCanvasMovedOld;
                do
                {
                    hdlSelectionCanvasMovedOld = hdlSelectionCanvasMoved;
                    HandlerSelectionCanvasMoved value2 = (HandlerSelectionCanvasMoved)System.Delegate.Combine(hdlSelectionCanvasMovedOld, value);
                    hdlSelectionCanvasMoved = System.Threading.Interlocked.CompareExchange(ref m_hdlSelectionCanvasMoved, value2, hdlSelectionCanvasMovedOld);
                }
                while ((object)hdlSelectionCanvasMoved != hdlSelectionCanvasMovedOld);
            }
            remove
            {
                HandlerSelectionCanvasMoved hdlSelectionCanvasMoved = m_hdlSelectionCanvasMoved;
                HandlerSelectionCanvasMoved hdlSelectionCanvasMovedOld;
                do
                {
                    hdlSelectionCanvasMovedOld = hdlSelectionCanvasMoved;
                    HandlerSelectionCanvasMoved value2 = (HandlerSelectionCanvasMoved)System.Delegate.Remove(hdlSelectionCanvasMovedOld, value);
                    hdlSelectionCanvasMoved = System.Threading.Interlocked.CompareExchange(ref m_hdlSelectionCanvasMoved, value2, hdlSelectionCanvasMovedOld);
                }
                while ((object)hdlSelectionCanvasMoved != hdlSelectionCanvasMovedOld);
            }
        }
        /// <summary>
        /// Raised by SaveCroppedImage when it is called with v_blnFirma false.
        /// </summary>
        public event HandlerBitmapCropped BitmapCropped
        {
            add
            {
                HandlerBitmapCropped hdlBitmapCropped = m_hdlBitmapCropped;
                HandlerBitmapCropped hdlBitmapCroppedOld;
                do
                {
                    hdlBitmapCroppedOld = hdlBitmapCropped;
                    HandlerBitmapCropped value2 = (HandlerBitmapCropped)System.Delegate.Combine(hdlBitmapCroppedOld, value);
                    hdlBitmapCropped = System.Threading.Interlocked.CompareExchange(ref m_hdlBitmapCropped, value2, hdlBitmapCroppedOld);
                }
                while ((object)hdlBitmapCropped != hdlBitmapCroppedOld);
            }
            remove
            {
                HandlerBitmapCropped hdlBitmapCropped = m_hdlBitmapCropped;
                HandlerBitmapCropped hdlBitmapCroppedOld;
                do
                {
                    hdlBitmapCroppedOld = hdlBitmapCropped;
                    HandlerBitmapCropped value2 = (HandlerBitmapCropped)System.Delegate.Remove(hdlBitmapCroppedOld, value);
                    hdlBitmapCropped = System.Threading.Interlocked.CompareExchange(ref m_hdlBitmapCropped, value2, hdlBitmapCroppedOld);
                }
                while ((object)hdlBitmapCropped != hdlBitmapCroppedOld);
            }
        }
        /// <summary>
        /// Raised by SaveCroppedImage when it is called with v_blnFirma true.
        /// </summary>
        public event HandlerBitmapFirmaCropped BitmapFirmaCropped
        {
            add
            {
                HandlerBitmapFirmaCropped hdlBitmapFirmaCropped = m_hdlBitmapFirmaCropped;
                HandlerBitmapFirmaCropped hdlBitmapFirmaCroppedOld;
                do
                {
                    hdlBitmapFirmaCroppedOld = hdlBitmapFirmaCropped;
                    HandlerBitmapFirmaCropped value2 = (HandlerBitmapFirmaCropped)System.Delegate.Combine(hdlBitmapFirmaCroppedOld, value);
                    hdlBitmapFirmaCropped = System.Threading.Interlocked.CompareExchange(ref m_hdlBitmapFirmaCropped, value2, hdlBitmapFirmaCroppedOld);
                }
                while ((object)hdlBitmapFirmaCropped != hdlBitmapFirmaCroppedOld);
            }
            remove
            {
                HandlerBitmapFirmaCropped hdlBitmapFirmaCropped = m_hdlBitmapFirmaCropped;
                HandlerBitmapFirmaCropped hdlBitmapFirmaCroppedOld;
                do
                {
                    hdlBitmapFirmaCroppedOld = hdlBitmapFirmaCropped;
                    HandlerBitmapFirmaCropped value2 = (HandlerBitmapFirmaCropped)System.Delegate.Remove(hdlBitmapFirmaCroppedOld, value);
                    hdlBitmapFirmaCropped = System.Threading.Interlocked.CompareExchange(ref m_hdlBitmapFirmaCropped, value2, hdlBitmapFirmaCroppedOld);
                }
                while ((object)hdlBitmapFirmaCropped != hdlBitmapFirmaCroppedOld);
            }
        }


        /// <summary>
        /// The registered default is null. The change callback forwards each new style to the
        /// internal SelectionCanvas, which is not reachable from markup.
        /// </summary>
        public static readonly System.Windows.DependencyProperty CropperStyleProperty = System.Windows.DependencyProperty.Register(
            "CropperStyle",
            typeof(System.Windows.Style),
            typeof(UcImageCropper),
            new System.Windows.UIPropertyMetadata(
                null,
                new System.Windows.PropertyChangedCallback(OnCropperStyleChanged)));

        public System.Windows.Style CropperStyle
        {
            get
            {
                return (System.Windows.Style)GetValue(CropperStyleProperty);
            }
            set
            {
                SetValue(CropperStyleProperty, value);
            }
        }

        /// <summary>
        /// A null new value is ignored, so clearing CropperStyle leaves the last style applied to
        /// the selection canvas.
        /// </summary>
        private static void OnCropperStyleChanged(System.Windows.DependencyObject depObj, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            UcImageCropper ctrl = (UcImageCropper)depObj;
            System.Windows.Style style = e.NewValue as System.Windows.Style;
            if (style != null)
            {
                ctrl.selectCanvForImg.CropperStyle = style;
            }
        }

        /// <summary>
        /// The decoded source image. Its Width and Height, multiplied by zoomFactor, set the size
        /// of both canvases.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage bmpSource;
        private SelectionCanvas selectCanvForImg;
        private WPF.JoshSmith.Controls.DragCanvas dragCanvasForImg;
        private System.Windows.Controls.Image img;
        /// <summary>
        /// The crop frame. It is taken from selectCanvForImg.Children[1] and then reparented onto
        /// the drag canvas, whose Canvas.Left and Canvas.Top give the crop origin.
        /// </summary>
        private System.Windows.Controls.Border rubberBand;
        private double rubberBandLeft;
        private double rubberBandTop;
        /// <summary>
        /// Path or URI of the image on display. SaveCroppedImage and the rotations read the file
        /// again from here.
        /// </summary>
        private string ImgUrl = "";
        /// <summary>
        /// Holds the ImgUrl value from before the latest ImageUrl assignment.
        /// </summary>
        public string ImgUrlPrec = "";
        /// <summary>
        /// Path of the most recent cropped JPEG. btnConfirm_Click loads it as the new image.
        /// </summary>
        private string tempFileName;
        private System.Windows.Controls.ContextMenu cmSelectionCanvas;
        private System.Windows.RoutedEventHandler cmSelectionCanvasRoutedEventHandler;
        private System.Windows.Controls.ContextMenu cmDragCanvas;
        private System.Windows.RoutedEventHandler cmDragCanvasRoutedEventHandler;
        /// <summary>
        /// Base name of the cropped-image temp files, which are written into the system temp folder
        /// as fixedTempName plus index plus ".jpg".
        /// </summary>
        private string fixedTempName = "temp";
        /// <summary>
        /// Rotating index for the temp file name. SaveCroppedImage advances it before each save.
        /// </summary>
        private long fixedTempIdx = 1;
        /// <summary>
        /// Display scale applied to the image and the canvases. SaveCroppedImage divides the frame
        /// coordinates by it to get back to source pixels.
        /// </summary>
        private double zoomFactor = 1.5;

        //nuove store
        private double verticalOffset = 0;
        /// <summary>
        /// Last photo frame position; only Left and Top are meaningful. The crateFoto methods set
        /// it and AggiungiSchema reports it. Dragging does not update it.
        /// </summary>
        private System.Windows.Thickness m_myFotoMargin;
        /// <summary>
        /// Last signature frame position, set by the crateFirma methods and reported through
        /// AggiungiSchema.
        /// </summary>
        private System.Windows.Thickness m_myFirmaMargin;
        /// <summary>
        /// Current frame position. Both the crate methods and DragCanvas moves overwrite it, and
        /// Canvas_Margin exposes it.
        /// </summary>
        private System.Windows.Thickness CanvasMargin;

        /// <summary>
        /// Both canvases are created once here but are placed into svForImg only when an image is
        /// loaded or a crop begins.
        /// </summary>
        public UcImageCropper()
        {
            this.InitializeComponent();

            selectCanvForImg = new SelectionCanvas();
            selectCanvForImg.CropImage += selectCanvForImg_CropImage;

            dragCanvasForImg = new WPF.JoshSmith.Controls.DragCanvas();
            dragCanvasForImg.CanvasMoved += this.dragCanvasForImg_CanvasMoved;

            this.svForImg.ScrollChanged += new System.Windows.Controls.ScrollChangedEventHandler(svForImg_ScrollChanged);

            this.cmbPresets.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(cmbPresets_SelectionChanged);

        }
		
        /// <summary>
        /// Stores the scroll position so VerticalOffset() can return it.
        /// </summary>
        void svForImg_ScrollChanged(object sender, System.Windows.Controls.ScrollChangedEventArgs e)
        {
            verticalOffset = e.VerticalOffset;

        }
        public double VerticalOffset()
        {
            return verticalOffset;
        }

        /// <summary>
        /// Keeps the reported bounds in CanvasMargin before forwarding them, so Canvas_Margin stays
        /// current even when nothing is subscribed.
        /// </summary>
        private void dragCanvasForImg_CanvasMoved(double v_left, double v_top, double v_right, double v_bottom)
        {
            //left,top,right,bottom
            CanvasMargin = new System.Windows.Thickness(v_left, v_top, v_right, v_bottom);

            HandlerSelectionCanvasMoved hdlSelectionCanvasMoved = m_hdlSelectionCanvasMoved;
            if (hdlSelectionCanvasMoved != null)
            {
                hdlSelectionCanvasMoved(v_left, v_top, v_right, v_bottom);
            }
        }
        public System.Windows.Thickness Canvas_Margin
        {
            get
            {
                return CanvasMargin;
            }
        }
        /// <summary>
        /// The setter order matters. The old path is saved, the cropped preview is hidden, and the
        /// image and selection canvas are rebuilt from the new path. A default style is applied
        /// only when none is set yet. An empty or relative path makes the System.Uri constructor
        /// throw.
        /// </summary>
        public string ImageUrl
        {
            get
            {
                return ImgUrl;
            }
            set
            {
                ImgUrlPrec = ImgUrl;
                ImgUrl = value;
                grdCroppedImage.Visibility = System.Windows.Visibility.Hidden;
                createImageSource();
                createSelectionCanvas();
                if (this.CropperStyle == null)
                {
                    System.Windows.Style canvStyle = this.gridMain.TryFindResource("defaultCropperStyle") as System.Windows.Style;
                    if (canvStyle != null)
                    {
                        this.CropperStyle = canvStyle;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes tempPath + fixedTempName + idx + ".jpg" for every idx from 0 up to
        /// CurrentFixedTempIdx - 1. For example, an index of 3 removes temp0 to temp2 and keeps
        /// temp3, while 0 removes nothing. Files that do not exist are skipped by File.Delete. Any
        /// other exception ends the loop silently.
        /// </summary>
        public void CleanUp(string tempPath, string fixedTempName, long CurrentFixedTempIdx)
        {
            try
            {
                string lblnTEmp = "";
                for (int idx = 0; idx < CurrentFixedTempIdx; idx++)
                {
                    lblnTEmp = tempPath + fixedTempName + idx.ToString() + ".jpg";
                    System.IO.File.Delete(lblnTEmp);
                }
            }
            catch (System.Exception)
            {
            }


        }

        /// <summary>
        /// Throws away the current frame by rebuilding a blank selection canvas over the same
        /// image.
        /// </summary>
        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            grdCroppedImage.Visibility = System.Windows.Visibility.Hidden;
            createSelectionCanvas();
        }

        /// <summary>
        /// Makes the last cropped JPEG the working image, so any further crop is taken from the
        /// cropped result. ImgUrlPrec keeps the previous path.
        /// </summary>
        private void btnConfirm_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ImageUrl = tempFileName;
            grdCroppedImage.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Rebuilds the selection view from scratch. The image is reloaded, the canvas is sized to
        /// the zoomed image, and old children and the rubberBand reference are dropped. Adding the
        /// image first keeps it at index 0, so the frame the canvas adds later sits at index 1,
        /// where the crop methods look for it.
        /// </summary>
        private void createSelectionCanvas()
        {
            createImageSource();
            selectCanvForImg.Width = bmpSource.Width * zoomFactor;
            selectCanvForImg.Height = bmpSource.Height * zoomFactor;

            #region "Margini nuovi"
            selectCanvForImg.Children.Clear();
            selectCanvForImg.rubberBand = null;
            // Add the image to top layer of canvas
            selectCanvForImg.Children.Add(img);
            svForImg.Content = selectCanvForImg;
            #endregion
        }



        /// <summary>
        /// Puts a 200x200 photo frame at the default position (139, 190) shifted down by the
        /// offset, so an offset of 300 gives top 490. It then moves the frame onto the drag canvas
        /// and crops straight away as a photo. ImageUrl must already be set.
        /// </summary>
        public void crateFotoSquare(double v_dblVertOffset = 0)
        {
            m_myFotoMargin = new System.Windows.Thickness(139, 190 + v_dblVertOffset, 0, 0);
            CanvasMargin = m_myFotoMargin;

            selectCanvForImg.Focusable = true;
            selectCanvForImg.Focus();
            selectCanvForImg.createCustomRectangle(200, 200, 139, 190 + v_dblVertOffset);

            rubberBand = (System.Windows.Controls.Border)selectCanvForImg.Children[1];
            createDragCanvas();

            SaveCroppedImage(false);

        }

        /// <summary>
        /// Same as the offset overload, but the frame is placed at the margin's Left and Top. Right
        /// and Bottom are not used for placement.
        /// </summary>
        public void crateFotoSquare(System.Windows.Thickness myFotoMargin)
        {
            m_myFotoMargin = myFotoMargin;
            CanvasMargin = myFotoMargin;
            selectCanvForImg.Focusable = true;
            selectCanvForImg.Focus();
            selectCanvForImg.createCustomRectangle(200, 200, myFotoMargin.Left, myFotoMargin.Top);

            rubberBand = (System.Windows.Controls.Border)selectCanvForImg.Children[1];
            createDragCanvas();

            SaveCroppedImage(false);
        }

        /// <summary>
        /// Same flow as crateFotoSquare, but the frame is 200 wide and 242 high.
        /// </summary>
        public void crateFotoRectangle(double v_dblVertOffset = 0)
        {
            m_myFotoMargin = new System.Windows.Thickness(139, 190 + v_dblVertOffset, 0, 0);
            CanvasMargin = m_myFotoMargin;

            selectCanvForImg.Focusable = true;
            selectCanvForImg.Focus();
            selectCanvForImg.createCustomRectangle(200, 242, 139, 190 + v_dblVertOffset);

            rubberBand = (System.Windows.Controls.Border)selectCanvForImg.Children[1];
            createDragCanvas();

            SaveCroppedImage(false);
        }

        /// <summary>
        /// Uses the margin's Left and Top for a 200x242 photo frame, then crops as a photo.
        /// </summary>
        public void crateFotoRectangle(System.Windows.Thickness myFotoMargin)
        {
            m_myFotoMargin = myFotoMargin;
            CanvasMargin = myFotoMargin;

            selectCanvForImg.Focusable = true;
            selectCanvForImg.Focus();
            selectCanvForImg.createCustomRectangle(200, 242, myFotoMargin.Left, myFotoMargin.Top);


            rubberBand = (System.Windows.Controls.Border)selectCanvForImg.Children[1];
            createDragCanvas();

            SaveCroppedImage(false);
        }

        /// <summary>
        /// Signature frame: 380x75 at (144, 504 + offset), stored in m_myFirmaMargin. Saving with
        /// true routes the result to BitmapFirmaCropped instead of BitmapCropped.
        /// </summary>
        public void crateFirmaRectangle(double v_dblVertOffset = 0)
        {
            m_myFirmaMargin = new System.Windows.Thickness(144, 504 + v_dblVertOffset, 0, 0);
            CanvasMargin = m_myFirmaMargin;

            selectCanvForImg.Focusable = true;
            selectCanvForImg.Focus();
            selectCanvForImg.createCustomRectangle(380, 75, 144, 504 + v_dblVertOffset);

            rubberBand = (System.Windows.Controls.Border)selectCanvForImg.Children[1];
            createDragCanvas();

            SaveCroppedImage(true);
        }

        /// <summary>
        /// Positions the 380x75 signature frame at the given margin's Left and Top and crops it as
        /// a signature.
        /// </summary>
        public void crateFirmaRectangle(System.Windows.Thickness myFotoMargin)
        {
            m_myFirmaMargin = myFotoMargin;
            CanvasMargin = myFotoMargin;

            selectCanvForImg.Focusable = true;
            selectCanvForImg.Focus();
            selectCanvForImg.createCustomRectangle(380, 75, myFotoMargin.Left, myFotoMargin.Top);


            rubberBand = (System.Windows.Controls.Border)selectCanvForImg.Children[1];
            createDragCanvas();

            SaveCroppedImage(true);
        }


        /// <summary>
        /// To change the Zoom Factor
        /// </summary>
        private void createSelectionCanvasMenu()
        {
            // Create the menu items that will be shown in the Context Menu.
            cmSelectionCanvas = new System.Windows.Controls.ContextMenu();
            // Each item keeps its zoom factor as a string in Tag, and MenuSelectionCanvasOnClick
            // parses it.
            System.Windows.Controls.MenuItem mi1 = new System.Windows.Controls.MenuItem();
            mi1.Header = "Zoom 25%";
            mi1.Tag = "0.25";
            System.Windows.Controls.MenuItem mi2 = new System.Windows.Controls.MenuItem();
            mi2.Header = "Zoom 50%";
            mi2.Tag = "0.5";
            System.Windows.Controls.MenuItem mi3 = new System.Windows.Controls.MenuItem();
            mi3.Header = "Zoom 100%";
            mi3.Tag = "1.0";
            cmSelectionCanvas.Items.Add(mi1);
            cmSelectionCanvas.Items.Add(mi2);
            cmSelectionCanvas.Items.Add(mi3);
            cmSelectionCanvasRoutedEventHandler = new System.Windows.RoutedEventHandler(MenuSelectionCanvasOnClick);
            // A single handler on the menu catches the Click events that bubble up from every
            // item.
            cmSelectionCanvas.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, cmSelectionCanvasRoutedEventHandler);
            //set context menu
            selectCanvForImg.ContextMenu = cmSelectionCanvas;

        }

        private void MenuSelectionCanvasOnClick(object sender, System.Windows.RoutedEventArgs args)
        {
            // Retrieve the header clicked.
            System.Windows.Controls.MenuItem mi = args.Source as System.Windows.Controls.MenuItem;
            // The string in Tag is parsed with the current culture's number format.
            zoomFactor = double.Parse(mi.Tag.ToString());
            // Only the image's render scale and the canvas size change. Render transforms do not
            // affect layout, so the canvas is resized explicitly to keep the scroll extent
            // matched.
            img.RenderTransform = new System.Windows.Media.ScaleTransform(zoomFactor, zoomFactor, 0.5, 0.5);

            selectCanvForImg.Width = bmpSource.Width * zoomFactor;
            selectCanvForImg.Height = bmpSource.Height * zoomFactor;
        }

        /// <summary>
        /// Creates a new BitmapImage and a new Image on every call, replacing img. Callers must add
        /// the new img to a canvas themselves. The zoom is applied as a render transform.
        /// </summary>
        private void createImageSource()
        {
            bmpSource = new System.Windows.Media.Imaging.BitmapImage(
                new System.Uri(ImgUrl));

            img = new System.Windows.Controls.Image();
            img.Source = bmpSource;
            img.RenderTransform = new System.Windows.Media.ScaleTransform(zoomFactor, zoomFactor, 0.5, 0.5);
        }

        /// <summary>
        /// Returns "" for an empty path. Otherwise it loads the file, applies the rotation or flip,
        /// saves to a new unique temp file and returns that path. The source file stays as it was,
        /// and disposing the bitmap releases the lock that Image.FromFile holds on it.
        /// </summary>
        public string rotateDegree(System.Drawing.RotateFlipType v_objRotation, string v_strPathFile)
        {
            if (v_strPathFile.Length == 0)
            {
                return "";
            }
            //leggo dal percorso la bitmap
            System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(v_strPathFile);

            bitmap.RotateFlip(v_objRotation);

            string tempFileName = System.IO.Path.GetTempFileName();

            bitmap.Save(tempFileName);

            bitmap.Dispose();

            return tempFileName;
        }

        /// <summary>
        /// Re-enables the editing toolbar panel.
        /// </summary>
        public void EnableToolbox()
        {
            this.stackEditor.IsEnabled = true;
        }

        /// <summary>
        /// To Rotate the picture 90° clockwise
        /// </summary>
        public string rotateDX()
        {
            // Rotates a copy of the current image 90 degrees clockwise into a temp file. ImgUrl
            // does not change, so the caller must assign the returned path to ImageUrl to display
            // it.
            System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(ImgUrl);
            bitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
            string tempFileName = System.IO.Path.GetTempFileName();
            bitmap.Save(tempFileName);
            bitmap.Dispose();
            return tempFileName;
        }

        /// <summary>
        /// To Rotate the picture 90° counterclockwise
        /// </summary>
        public string rotateSX()
        {
            // Rotate270FlipNone turns the copy 90 degrees counterclockwise. As with rotateDX, only
            // the returned temp path holds the result.
            System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(ImgUrl);
            bitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
            string tempFileName = System.IO.Path.GetTempFileName();
            bitmap.Save(tempFileName);
            bitmap.Dispose();
            return tempFileName;
        }

        /// <summary>
        /// Moves the view from selection mode to drag mode. The canvas is sized before the image is
        /// reloaded.
        /// </summary>
        private void createDragCanvas()
        {
            dragCanvasForImg.Width = bmpSource.Width * zoomFactor;
            dragCanvasForImg.Height = bmpSource.Height * zoomFactor;

            // A new Image is needed because the old one is still a child of selectCanvForImg, and
            // a WPF element can have only one visual parent.
            createImageSource();
            #region "Margini nuovi"
            // The frame is detached from the selection canvas for the same single-parent reason,
            // before it is added to the drag canvas.
            this.selectCanvForImg.Children.Remove(rubberBand);
            dragCanvasForImg.Children.Clear();

            // Add the image to the canvas
            this.dragCanvasForImg.Children.Add(this.img);
            // Add the crop markup to the canvas.
            this.dragCanvasForImg.Children.Add(this.rubberBand);
            svForImg.Content = dragCanvasForImg;
            #endregion
        }

        /// <summary>
        /// Replaces the zoom menu with a Cancel/Save menu on the drag canvas. The selection menu's
        /// handler is removed first so that menu no longer reacts.
        /// </summary>
        private void createDragCanvasMenu()
        {
            // Remove the Context Menu for previous canvas
            cmSelectionCanvas.RemoveHandler(System.Windows.Controls.MenuItem.ClickEvent, cmSelectionCanvasRoutedEventHandler);
            selectCanvForImg.ContextMenu = null;
            cmSelectionCanvas = null;

            cmDragCanvas = new System.Windows.Controls.ContextMenu();
            System.Windows.Controls.MenuItem mi1 = new System.Windows.Controls.MenuItem();
            // MenuDragCanvasOnClick identifies items by their header text, so any change to these
            // headers must also be made in its switch.
            mi1.Header = "Cancel";

            System.Windows.Controls.MenuItem mi2 = new System.Windows.Controls.MenuItem();
            mi2.Header = "Save";

            cmDragCanvas.Items.Add(mi1);
            cmDragCanvas.Items.Add(mi2);
            cmDragCanvasRoutedEventHandler = new System.Windows.RoutedEventHandler(MenuDragCanvasOnClick);
            cmDragCanvas.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, cmDragCanvasRoutedEventHandler);
            dragCanvasForImg.ContextMenu = cmDragCanvas;
        }

        private void MenuDragCanvasOnClick(object sender, System.Windows.RoutedEventArgs args)
        {
            // Retrieve the header clicked.
            System.Windows.Controls.MenuItem mi = args.Source as System.Windows.Controls.MenuItem;
            // "Save" crops at the frame's current drag position as a photo. "Cancel" returns to a
            // blank selection canvas. Any other header does nothing.
            switch (mi.Header.ToString())
            {
                case "Save":
                    SaveCroppedImage();
                    break;
                case "Cancel":
                    createSelectionCanvas();
                    break;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Raised by the SelectionCanvas when the user finishes drawing a frame. Index 1 is the
        /// frame because createSelectionCanvas put the image at index 0. The crop is saved as a
        /// photo.
        /// </summary>
        private void selectCanvForImg_CropImage(object sender, System.Windows.RoutedEventArgs e)
        {
            //Create the DragCanvas 
            rubberBand = (System.Windows.Controls.Border)selectCanvForImg.Children[1];
            createDragCanvas();

            SaveCroppedImage();
        }

        #endregion

        /// <summary>
        /// Does the same as btnCancel_Click: hides the preview and discards the frame.
        /// </summary>
        private void lblExit_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            grdCroppedImage.Visibility = System.Windows.Visibility.Hidden;
            createSelectionCanvas();
        }

        /// <summary>
        /// Crops the frame region from the file at ImgUrl and raises the photo or signature event.
        /// It expects rubberBand to be positioned on a canvas. Any exception is shown in a message
        /// box, and in that case no event is raised and no file is written.
        /// </summary>
        public void SaveCroppedImage(bool v_blnFirma = false)
        {
            try
            {
                // These values are in zoomed display units relative to the drag canvas, not source
                // pixels.
                rubberBandLeft = System.Windows.Controls.Canvas.GetLeft(rubberBand);
                rubberBandTop = System.Windows.Controls.Canvas.GetTop(rubberBand);
                #region "Recupero l'immagine sorgente"
                // The source is reopened from disk on every save. Both using blocks dispose the
                // bitmaps even if drawing or saving throws.
                using (System.Drawing.Bitmap originalImg = new System.Drawing.Bitmap(ImgUrl))
                {
                    #endregion
                    #region "Prepare bit map for new image"
                    //w and h are the size of the cropping area applied by the user
                    using (System.Drawing.Bitmap imgToCrop = new System.Drawing.Bitmap((int)rubberBand.Width, (int)rubberBand.Height))
                    {
                        #endregion
                        System.Drawing.RectangleF destRect = new System.Drawing.RectangleF(0, 0, imgToCrop.Width, imgToCrop.Height);
                        //make image 96 dpi - this is important, because resolution has inpact on Drawing.Graphich.DrawImage()
                        //first we calculate buildin image resilution
                        float HorizontalResolutionRatio = imgToCrop.HorizontalResolution / originalImg.HorizontalResolution;
                        float VerticalResolutionRatio = imgToCrop.VerticalResolution / originalImg.VerticalResolution;
                        //then we apply it
                        float HorizontalResolutionApplied = (1 / HorizontalResolutionRatio);
                        float VerticalResolutionApplied = (1 / VerticalResolutionRatio);
                        //zoom
                        float zoomWidhtApplied = 1 / (float)zoomFactor;
                        float zoomHeightApplied = 1 / (float)zoomFactor;
                        //The point (rubberBandLeft, rubberBandTop) will serve as left upper point from which we can crop image
                        //the start dimensions in pixel are 0,0
                        System.Drawing.RectangleF croppArea = new System.Drawing.RectangleF(
                            (float)(HorizontalResolutionApplied * rubberBandLeft) * zoomWidhtApplied,
                            (float)(VerticalResolutionApplied * rubberBandTop) * zoomHeightApplied,
                            (float)(HorizontalResolutionApplied * rubberBand.Width) * zoomWidhtApplied,
                            (float)(VerticalResolutionApplied * rubberBand.Height) * zoomHeightApplied);

                        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(imgToCrop))
                        {
                            // DrawImage scales the source rectangle to fill the destination. In
                            // the example, 100x121 source pixels are stretched to 200x242.
                            g.DrawImage(originalImg, destRect, croppArea, System.Drawing.GraphicsUnit.Pixel);
                        }

                        // tempFileName holds only the temp folder here; the file name is appended
                        // further down.
                        tempFileName = System.IO.Path.GetTempPath();

                        #region "added -v12.75 to handler elete temp file after you are done"
                        // Starting from 1, successive saves use 2, 3, 0, 1, 2 and so on, so the
                        // names cycle through temp0 to temp3.
                        if (fixedTempIdx > 2)//cut the counter to 2 we need 3 temp file
                        {
                            fixedTempIdx = 0;
                        }
                        else
                        {
                            fixedTempIdx += 1;
                        }
                        //prima gestione
                        CleanUp(tempFileName, fixedTempName, fixedTempIdx);
                        #endregion
                        // The cropped bitmap is written to this path and also handed to
                        // subscribers.
                        tempFileName += fixedTempName + fixedTempIdx.ToString() + ".jpg";
                        // Overwrites any existing file with the same index.
                        imgToCrop.Save(tempFileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                        // imgToCrop is disposed when the using block ends, right after the
                        // handlers return, so a subscriber that keeps the image must copy it.
                        if (v_blnFirma)
                        {
                            HandlerBitmapFirmaCropped hdlBitmapFirmaCropped = m_hdlBitmapFirmaCropped;
                            if (hdlBitmapFirmaCropped != null)
                            {
                                hdlBitmapFirmaCropped(imgToCrop);
                            }
                        }
                        else
                        {
                            HandlerBitmapCropped hdlBitmapCropped = m_hdlBitmapCropped;
                            if (hdlBitmapCropped != null)
                            {
                                hdlBitmapCropped(imgToCrop);
                            }
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }

        }


        /// <summary>
        /// Photo frame at the default position with no vertical offset.
        /// </summary>
        private void btnSelezionaFoto_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            crateFotoRectangle();
        }

        /// <summary>
        /// To change the Zoom Factor from SelectionCanvas Context Menu
        /// </summary>
        /// <param name="zoomDouble"></param>
        public void ChangeZoom(double zoomDouble)
        {
            // Changing zoom rebuilds the selection canvas, so any current frame is discarded and
            // must be drawn again.
            zoomFactor = zoomDouble;
            createImageSource();
            createSelectionCanvas();
        }


        /// <summary>
        /// Clears the display with an empty image source and removes the scroll viewer content.
        /// ImgUrl is left as it was.
        /// </summary>
        public void resetImage()
        {
            bmpSource = new System.Windows.Media.Imaging.BitmapImage();
            img = new System.Windows.Controls.Image();
            img.Source = bmpSource;
            svForImg.Content = null;
        }

        /// <summary>
        /// Only notifies subscribers; this handler rotates nothing itself.
        /// </summary>
        private void rotDX_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            HandlerRuotaDestra hdlRotaDx = m_hdlRuotaDestra;
            if (hdlRotaDx != null)
            {
                hdlRotaDx(sender, e);
            }
        }

        private void rotSX_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            HandlerRuotaSinistra hdlRotaSx = m_hdlRuotaSinistra;
            if (hdlRotaSx != null)
            {
                hdlRotaSx(sender, e);
            }

        }

        /// <summary>
        /// Sends the margins stored by the crate methods. Frame positions changed by dragging are
        /// reported through CanvasMargin, not in these values.
        /// </summary>
        private void imgAddSchema_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            HandlerAggiungiSchema hdlAggiungiSchema = this.m_hdlAggiungiSchema;
            if (hdlAggiungiSchema != null)
            {
                hdlAggiungiSchema(this.m_myFotoMargin, this.m_myFirmaMargin, zoomFactor);
            }
        }

        private void cmbPresets_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            HandlerSchemaSelected hdlSchemaSelected = m_hdlSchemaSelected;
            if (hdlSchemaSelected != null)
            {
                // SelectedItem is cast only when a subscriber exists, and it is null when the
                // selection is cleared.
                PresetsSchema objSchema = (PresetsSchema)cmbPresets.SelectedItem;
                hdlSchemaSelected(objSchema);
            }
        }

        /// <summary>
        /// The handler is detached while ItemsSource is replaced, because swapping the list can
        /// change the selection. Without this, that change would raise SchemaSelected as if the
        /// user had picked a preset.
        /// </summary>
        public void addSchema(System.Collections.Generic.List<PresetsSchema> LstSchemaFound)
        {
            this.cmbPresets.SelectionChanged -= new System.Windows.Controls.SelectionChangedEventHandler(cmbPresets_SelectionChanged);
            this.cmbPresets.ItemsSource = LstSchemaFound;
            this.cmbPresets.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(cmbPresets_SelectionChanged);
        }
    }
}
