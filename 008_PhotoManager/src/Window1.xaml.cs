/*
 * Runs a window that loads an image from a file or a TWAIN scanner, lets the user place, zoom and
 * rotate a photo frame and a signature frame in UcImageCropper, and saves the cropped previews as
 * JPEG. Launch parameters come from '#'-separated activation data or the command line and set
 * output paths, host name and modal mode. _blnFirmaSelected decides which frame the slider,
 * rotation buttons and cropper callbacks affect, and each frame keeps its own margin, zoom and
 * rotation. Presets are stored in an INI file through ClickOnceHelper and reloaded after each
 * save. Confirming, unloading or closing shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows.Interop;
using System.Reflection;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Drawing.Imaging;
using System.Threading;

namespace PhotoManager
{
    public partial class Window1 : System.Windows.Window
    {
        /// <summary>
        /// Parsed from the first activation part. When true, confirming or closing calls Shutdown
        /// directly instead of going through SendUpdate, although SendUpdate's default argument
        /// also ends in Shutdown.
        /// </summary>
        bool m_blnStartedModal;

        /// <summary>
        /// True while the signature frame is the active one. The slider handler, both rotation
        /// methods and the cropper's selection callback read it to choose between signature and
        /// photo state, so it must be set before any of them run.
        /// </summary>
        bool _blnFirmaSelected = false;
        double _doubleZoomFirma;
        double _doubleZoomFoto;
        /// <summary>
        /// Left and right quarter turns counted separately, each wrapping within 0 to 3. Their
        /// difference modulo 4 is the net rotation stored for the active frame.
        /// </summary>
        int cSxRotation;
        int cDxRotation;
        /// <summary>
        /// Net left quarter turns (0 to 3) for each frame. ruotaParametrico replays them when the
        /// user switches frames, and a confirmed preset stores them.
        /// </summary>
        uint _intFotoRotation;
        uint _intFirmaRotation;
        /// <summary>
        /// Activation data split on '#', or the raw command-line arguments when the activation data
        /// can't be read.
        /// </summary>
        string[] args;

        /// <summary>
        /// The cropper reports crops, selection moves, rotation clicks and preset actions through
        /// these events, and the button and slider handlers below drive it back.
        /// </summary>
        public Window1() : base()
        {
            InitializeComponent();
            this.Loaded += this.Window1_Loaded;
            this.Unloaded += this.Window1_Unloaded;
            btnSelezionaFile.Click += this.btnSelezionaFile_Click;
            btnSelezionaScanner.Click += this.btnSelezionaScanner_Click;
            btnScanDirect.Click += this.btnScanDirect_Click;
            UcImageCropper.BitmapCropped += this.UcImageCropper_BitmapCropped;
            UcImageCropper.BitmapFirmaCropped += this.UcImageCropper_BitmapFirmaCropped;
            UcImageCropper.SelectionCanvasMoved += this.UcImageCropper_SelectionCanvasMoved;
            objSliderZoom.ValueChanged += this.objSliderZoom_ValueChanged;
            btnSalvaFoto.Click += this.btnSalvaFoto_Click;
            btnSalvaFirma.Click += this.btnSalvaFirma_Click;
            UcImageCropper.RuotaDestra += this.UcImageCropper_RuotaDestra;
            UcImageCropper.RuotaSinistra += this.UcImageCropper_RuotaSinistra;
            UcImageCropper.AggiungiSchema += this.UcImageCropper_AggiungiSchema;
            UcImageCropper.SchemaSelected += this.UcImageCropper_SchemaSelected;

            string args = "";
            string gestionale = "";

            // The activation string's '#'-separated parts are: modal flag, host name, photo output
            // path, then an optional signature path and an optional acquisition type. Any
            // exception here, such as missing activation arguments or a flag that bool.Parse
            // rejects, lands in the catch block.
            try
            {
                //@ ESECUZIONE MODALE HO RICEVUTO IN UNA QUERYSTRING TUTTI I PARAMETRI
                args = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData[0];
                this.args = args.Split('#').ToArray();
                if (this.args.Count() >= 3)
                {
                    m_blnStartedModal = bool.Parse(this.args[0]);
                    gestionale = this.args[1];
                    m_strPathGestionaleFoto = this.args[2];
                    // Derives sibling output paths from the photo path. For dir\123.jpg the
                    // thumbnail becomes dir\123_thumb.jpg and the CQC copy becomes
                    // dir\CQC_123.jpg.
                    m_strPathGestionaleFotoThumb = Directory.GetParent(m_strPathGestionaleFoto).ToString();
                    m_strPathGestionaleFotoThumb = m_strPathGestionaleFotoThumb + @"\" + System.IO.Path.GetFileNameWithoutExtension(m_strPathGestionaleFoto).ToString() + @"_thumb" + System.IO.Path.GetExtension(m_strPathGestionaleFoto).ToString();
                    m_strPathGestionaleFotoCqc = Directory.GetParent(m_strPathGestionaleFoto).ToString();
                    m_strPathGestionaleFotoCqc = m_strPathGestionaleFotoCqc +  @"\CQC_" + System.IO.Path.GetFileName(m_strPathGestionaleFoto).ToString();
                    if (this.args.Count() > 3)
                    {
                        //firma
                        m_strPathGestionaleFirma = this.args[3];
                    }

                    if (this.args.Count() > 4)
                    {
                        //se diverso da 0 è hardcoded per galileo come massivo o patenti
                        m_strTipoAcquisizione = this.args[4];
                    }
                }
                else
                {
                    // With fewer than three parts there is no photo path, so shutdown is
                    // requested. The constructor still runs to its end.
                    App.Current.Shutdown(); //@Errore Chiudiamo
                }
            }
            catch (Exception ex)
            {
                args = "";
                // Fallback path. Element 0 of GetCommandLineArgs is the program itself, so the
                // host name is read from element 1. The output paths stay empty and the modal flag
                // stays false.
                this.args = Environment.GetCommandLineArgs().ToArray();
                if (this.args.Count() > 1)
                {
                    gestionale = this.args[1];
                }
            }

            if (this.args != null && this.args.Count() > 1)
            {
                // Only the three recognised host names switch to the confirm workflow: the
                // single-file save buttons are hidden and replaced by two checkboxes plus one
                // confirm button that writes to the paths received at launch. One of these names
                // also hides the two photo-size radio buttons.
                if (gestionale.CompareTo("leonardo") == 0 || gestionale.CompareTo("galileo") == 0 || gestionale.CompareTo("leonardonet") == 0)
                {
                    //@ ESECUZIONE DA PIU GESTIONALI
                    if (gestionale.CompareTo("leonardonet") == 0)
                    {
                        rdFotoCQC.Visibility = Visibility.Hidden;
                        rdFotoPatente.Visibility = Visibility.Hidden;
                    }
                    // Set only for a recognised host name. Otherwise it stays empty, which
                    // App_OnAppClosing and Window1_Loaded both test.
                    m_strGestionale = gestionale;

                    btnSalvaFirma.Visibility = Visibility.Hidden;
                    btnSalvaFoto.Visibility = Visibility.Hidden;
                    chkSalvaFirma.Visibility = Visibility.Visible;
                    chkSalvaFoto.Visibility = Visibility.Visible;
                    // These checkbox and confirm handlers are attached only in the recognised-host
                    // workflow.
                    chkSalvaFirma.Click += chkSalvaFirma_Click;
                    chkSalvaFoto.Click += chkSalvaFoto_Click;

                    btnConfermaTutto.Visibility = Visibility.Visible;
                    btnConfermaTutto.Click += btnConfermaTutto_Click;
                }
            }

            // Called on every launch, with an empty host name when none was supplied.
            ClickOnceHelper.AddShortcutToStartupGroup(gestionale);

        }

        /// <summary>
        /// Saves each requested output in turn: the photo preview to the photo path, the signature
        /// preview to the signature path, and the thumbnail to the thumb path (the thumbnail
        /// follows the photo checkbox). Every path that is not saved is cleared to an empty string,
        /// so afterwards a non-empty path means a file was written.
        /// </summary>
        private void btnConfermaTutto_Click(object sender, RoutedEventArgs e)
        {
            if (m_strPathGestionaleFoto.Length > 0)
            {
                if (chkSalvaFoto.IsChecked == true)
                {
                    SaveImage(imgFotoResized, m_strPathGestionaleFoto);
                }
                else
                {
                    m_strPathGestionaleFoto = "";
                }
            }
            else
            {
                m_strPathGestionaleFoto = "";
            }

            if (m_strPathGestionaleFirma.Length > 0)
            {
                if (chkSalvaFirma.IsChecked == true)
                {
                    SaveImage(imgFirmaResized, m_strPathGestionaleFirma, true);
                }
                else
                {
                    m_strPathGestionaleFirma = "";
                }
            }
            else
            {
                m_strPathGestionaleFirma = "";
            }

            if (m_strPathGestionaleFotoThumb.Length > 0)
            {
                if (chkSalvaFoto.IsChecked == true)
                {
                    SaveImage(imgFotoThumb, m_strPathGestionaleFotoThumb, true);
                }
                else
                {
                    m_strPathGestionaleFotoThumb = "";
                }
            }
            else
            {
                m_strPathGestionaleFotoThumb = "";
            }


            // For this host the photo preview is switched to the 250/125 size and the frame is
            // rebuilt before the CQC copy is saved. UpdateLayout applies the new heights before
            // rendering. The photo path then becomes 'photo;cqc', for example
            // dir\123.jpg;dir\CQC_123.jpg, or ends in ';' when the copy was skipped.
            if (m_strGestionale.CompareTo("leonardonet")==0)
            {         
                imgFoto.Height = 250;
                imgFotoResized.Height = 125;
                    createFotoCanvas();
                this.UpdateLayout();
                if (m_strPathGestionaleFotoCqc.Length > 0)
                {
                    if (chkSalvaFoto.IsChecked == true)
                    {
                        SaveImage(imgFotoResized, m_strPathGestionaleFotoCqc);
                    }
                    else
                    {
                        m_strPathGestionaleFotoCqc = "";
                    }
                }
                else
                {
                    m_strPathGestionaleFotoCqc = "";
                }

                m_strPathGestionaleFoto = m_strPathGestionaleFoto + ";" + m_strPathGestionaleFotoCqc;
            }
            
            // Both branches end in Shutdown, because SendUpdate is called with its default
            // argument.
            if (m_blnStartedModal == true)
            {
                App.Current.Shutdown();
            }
            else
            {
                SendUpdate();
            }
        }
        /// <summary>
        /// With the default argument true this only shuts the application down. Passing false makes
        /// it do nothing.
        /// </summary>
        private void SendUpdate(bool v_blnForceClose = true)
        {
            if (v_blnForceClose == true)
            {
                App.Current.Shutdown();
            }
        }

        private void chkSalvaFoto_Click(object sender, RoutedEventArgs e)
        {
            controllaCheckBox();
        }
        /// <summary>
        /// Starts disabled and re-enables the confirm button when at least one box is ticked,
        /// labelling it for photo and signature, photo only, or signature only. With neither box
        /// ticked it stays disabled and keeps its previous label.
        /// </summary>
        void controllaCheckBox()
        {
            btnConfermaTutto.IsEnabled = false;
            if (chkSalvaFoto.IsChecked == true && chkSalvaFirma.IsChecked == true)
            {
                btnConfermaTutto.IsEnabled = true;
                btnConfermaTutto.Content = "Conferma Foto e Firma";
            }
            else if(chkSalvaFoto.IsChecked == true)
            {
                btnConfermaTutto.IsEnabled = true;
                btnConfermaTutto.Content = "Conferma Foto";
            }
            else if (chkSalvaFirma.IsChecked == true)
            {
                btnConfermaTutto.IsEnabled = true;
                btnConfermaTutto.Content = "Conferma Firma";
            }
        }

        private void chkSalvaFirma_Click(object sender, RoutedEventArgs e)
        {
            controllaCheckBox();
        }

        /// <summary>
        /// Applies a preset in a fixed order: margins first, then signature zoom and rotation with
        /// the signature frame active, then photo zoom and rotation with the photo frame active.
        /// _blnFirmaSelected is set before each slider assignment because the slider's ValueChanged
        /// handler stores the value into the active frame's zoom and rebuilds that frame. The photo
        /// frame ends up active.
        /// </summary>
        void UcImageCropper_SchemaSelected(PresetsSchema v_objSchemaSelected)
        {
            if (v_objSchemaSelected.MARGINI_FOTO.HasValue) myFotoMargin = v_objSchemaSelected.MARGINI_FOTO.Value;
            if (v_objSchemaSelected.MARGINI_FIRMA.HasValue) myFirmaMargin = v_objSchemaSelected.MARGINI_FIRMA.Value;
            if (v_objSchemaSelected.ZOOM_FIRMA > 0)
            {
                _blnFirmaSelected = true;
                _doubleZoomFirma = v_objSchemaSelected.ZOOM_FIRMA;
                this.objSliderZoom.Value = v_objSchemaSelected.ZOOM_FIRMA;
            }

            if (v_objSchemaSelected.ROTAZIONE_FIRMA >= 0)
            {
                _blnFirmaSelected = true;
                _intFirmaRotation = v_objSchemaSelected.ROTAZIONE_FIRMA;
                cSxRotation = 0;
                cDxRotation = 0;
                ruotaParametrico(_intFirmaRotation);

            }

            // The signature frame is rebuilt here, before the photo settings make the photo frame
            // active.
            crateFirmaCanvas();

            if (v_objSchemaSelected.ZOOM_FOTO > 0)
            {
                _blnFirmaSelected = false;
                _doubleZoomFoto = v_objSchemaSelected.ZOOM_FOTO;
                this.objSliderZoom.Value = v_objSchemaSelected.ZOOM_FOTO;
            }

            if (v_objSchemaSelected.ROTAZIONE_FOTO >= 0)
            {
                _blnFirmaSelected = false;
                _intFotoRotation = v_objSchemaSelected.ROTAZIONE_FOTO;
                cSxRotation = 0;
                cDxRotation = 0;
                ruotaParametrico(_intFotoRotation);

            }
            createFotoCanvas();
        }

        /// <summary>
        /// Rotates the file in m_strPathSelectedImage, which the rotation buttons never change, so
        /// the count is absolute rather than added to the current view. The value counts left
        /// turns: 1 maps to Rotate270FlipNone (270° clockwise, one turn left) and 3 maps to
        /// Rotate90FlipNone. The counters are re-seeded so later clicks continue from here; value 1
        /// followed by one left click gives (2 - 0 + 4) % 4 = 2. Values above 3 match no case. The
        /// cropper reset clears the frame, so callers rebuild one afterwards.
        /// </summary>
        private void ruotaParametrico(uint _intRotationValue)
        {
            this.UcImageCropper.resetImage();
            resetStroke();
            cSxRotation = (int)(_intRotationValue % 4);
            cDxRotation = 0;

            switch (_intRotationValue)
            {
                case 0:
                    this.UcImageCropper.ImageUrl = this.UcImageCropper.rotateDegree(System.Drawing.RotateFlipType.RotateNoneFlipNone, this.m_strPathSelectedImage);
                    break;
                case 1:
                    this.UcImageCropper.ImageUrl = this.UcImageCropper.rotateDegree(System.Drawing.RotateFlipType.Rotate270FlipNone, this.m_strPathSelectedImage);
                    break;
                case 2:
                    this.UcImageCropper.ImageUrl = this.UcImageCropper.rotateDegree(System.Drawing.RotateFlipType.Rotate180FlipNone, this.m_strPathSelectedImage);
                    break;
                case 3:
                    this.UcImageCropper.ImageUrl = this.UcImageCropper.rotateDegree(System.Drawing.RotateFlipType.Rotate90FlipNone, this.m_strPathSelectedImage);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Blocks the calling thread for 29 waits of 100 ms (about 2.9 s). The loop always exits
        /// with cWhile at 30, so it returns 1.
        /// </summary>
        private int waitForProcess()
        {
            int cExitWhile = 30;
            int cWhile = 1;
            do
            {
                System.Threading.Thread.Sleep(100);
                cWhile += 1;

            } while (cWhile < cExitWhile);

            if (cWhile >= cExitWhile)
                return 1;
            else
                return 0;
        }
        /// <summary>
        /// Builds the preset offered for naming from the margins the cropper passes plus the zoom
        /// remembered for each frame. Rotations are not copied here; the confirm handler takes them
        /// from the current fields.
        /// </summary>
        void UcImageCropper_AggiungiSchema(Thickness v_thickFoto, Thickness v_thickFirma, double v_dblZoomFactor)
        {
            PresetsSchema myPresetsSchema = new PresetsSchema();
            myPresetsSchema.MARGINI_FIRMA = v_thickFirma;
            myPresetsSchema.MARGINI_FOTO = v_thickFoto;
            myPresetsSchema.ZOOM_FIRMA = _doubleZoomFirma;
            myPresetsSchema.ZOOM_FOTO = _doubleZoomFoto;
            // The handler is removed before it is added, so it is attached once. ShowDialog blocks
            // until the naming dialog closes.
            AggiungiSchema myAggiungiSchema = new AggiungiSchema(myPresetsSchema);
            myAggiungiSchema.SchemaConfermato -= myAggiungiSchema_SchemaConfermato;
            myAggiungiSchema.SchemaConfermato += myAggiungiSchema_SchemaConfermato;
            myAggiungiSchema.ShowDialog();

        }


        /// <summary>
        /// Registers the preset name as a key under [PRESETS] with the value "Salvato", then writes
        /// its values into a section named after the preset. Margins come from the window's current
        /// fields, not from the preset object. Only Left and Top are stored, and caricaConfigINI
        /// rebuilds them with Right and Bottom at 0. Numbers are written with ToString and read
        /// back with Parse, both under the current culture. The list is then reloaded so the
        /// cropper shows the new preset.
        /// </summary>
        void myAggiungiSchema_SchemaConfermato(PresetsSchema v_objSchemaSelezionato)
        {

            ClickOnceHelper.g_objManageINI.IniWriteValue("PRESETS", v_objSchemaSelezionato.NOME_PRESETS, "Salvato");
            ClickOnceHelper.g_objManageINI.IniWriteValue(v_objSchemaSelezionato.NOME_PRESETS, "FOTO_LEFT", this.myFotoMargin.Left.ToString());
            ClickOnceHelper.g_objManageINI.IniWriteValue(v_objSchemaSelezionato.NOME_PRESETS, "FOTO_TOP", this.myFotoMargin.Top.ToString());
            ClickOnceHelper.g_objManageINI.IniWriteValue(v_objSchemaSelezionato.NOME_PRESETS, "FIRMA_LEFT", this.myFirmaMargin.Left.ToString());
            ClickOnceHelper.g_objManageINI.IniWriteValue(v_objSchemaSelezionato.NOME_PRESETS, "FIRMA_TOP", this.myFirmaMargin.Top.ToString());
            ClickOnceHelper.g_objManageINI.IniWriteValue(v_objSchemaSelezionato.NOME_PRESETS, "ZOOM_FOTO", v_objSchemaSelezionato.ZOOM_FOTO.ToString());
            ClickOnceHelper.g_objManageINI.IniWriteValue(v_objSchemaSelezionato.NOME_PRESETS, "ZOOM_FIRMA", v_objSchemaSelezionato.ZOOM_FIRMA.ToString());
            ClickOnceHelper.g_objManageINI.IniWriteValue(v_objSchemaSelezionato.NOME_PRESETS, "ROTAZIONE_FOTO", _intFotoRotation.ToString());
            ClickOnceHelper.g_objManageINI.IniWriteValue(v_objSchemaSelezionato.NOME_PRESETS, "ROTAZIONE_FIRMA", _intFirmaRotation.ToString());
            this.caricaConfigINI();


        }

        /// <summary>
        /// Clears the output paths, then shuts down through either branch (see SendUpdate).
        /// </summary>
        private void Window1_Unloaded(object sender, RoutedEventArgs e)
        {
            m_strPathGestionaleFoto = "";
            m_strPathGestionaleFirma = "";
            m_strPathGestionaleFotoCqc = "";
            m_strPathGestionaleFotoThumb = "";
            if (m_blnStartedModal == true)
            {
                App.Current.Shutdown();
            }
            else
            {
                SendUpdate();
            }

            
        }


        void UcImageCropper_RuotaSinistra(object sender, MouseButtonEventArgs e)
        {
            RuotaSinistra();
        }
       
        /// <summary>
        /// Refuses to rotate until an image is loaded. Each click counts one left turn, wrapping 3
        /// back to 0, and stores the net turns for the active frame: with cSxRotation 1 and
        /// cDxRotation 3 the result is (1 - 3 + 4) % 4 = 2. The +4 keeps the difference
        /// non-negative before the cast to uint, since both counters stay within 0 to 3.
        /// </summary>
        void RuotaSinistra()
        {
           
            if (this.UcImageCropper.ImageUrl.Length == 0)
            {
                System.Windows.MessageBox.Show("Selezionare un file o acquisire una foto prima di continuare.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            cSxRotation = cSxRotation + 1;
            if (cSxRotation == 4)
            {
                cSxRotation = 0;
            }

            if (_blnFirmaSelected)
            {
                _intFirmaRotation = (uint)((cSxRotation - cDxRotation + 4) % 4);
            }
            else
            {
                _intFotoRotation = (uint)((cSxRotation - cDxRotation + 4) % 4);
            }


            this.UcImageCropper.resetImage();
            resetStroke();
            this.UcImageCropper.ImageUrl = this.UcImageCropper.rotateSX();

        }

        void UcImageCropper_RuotaDestra(object sender, MouseButtonEventArgs e)
        {
            RuotaDestra();
        }

        /// <summary>
        /// Mirror of RuotaSinistra. A right turn increments cDxRotation, which subtracts from the
        /// net left turns, so from 0/0 one right click gives (0 - 1 + 4) % 4 = 3.
        /// </summary>
        void RuotaDestra()
        {
            if (this.UcImageCropper.ImageUrl.Length == 0)
            {
                System.Windows.MessageBox.Show("Selezionare un file o acquisire una foto prima di continuare.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            //rotazione a DX
            cDxRotation = cDxRotation + 1;
            if (cDxRotation == 4)
            {
                cDxRotation = 0;
            }

            if (_blnFirmaSelected)
            {
                _intFirmaRotation = (uint)((cSxRotation - cDxRotation + 4) % 4);
            }
            else
            {
                _intFotoRotation = (uint)((cSxRotation - cDxRotation + 4) % 4);
            }

            this.UcImageCropper.resetImage();
            resetStroke();
            this.UcImageCropper.ImageUrl = this.UcImageCropper.rotateDX();
        }

        /// <summary>
        /// The suggested name is FIRMA_ plus GetTimestamp. The signature is saved with the smaller
        /// signature padding in SaveImage.
        /// </summary>
        private void btnSalvaFirma_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "FIRMA_" + GetTimestamp(DateTime.Now) + ".jpg";
            dlg.DefaultExt = ".jpg"; 
            if (dlg.ShowDialog() == true)
            {
                SaveImage(this.imgFirmaResized, dlg.FileName, true);
            }
        }
        private void btnSalvaFoto_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "FOTO_" + GetTimestamp(DateTime.Now) + ".jpg";
            dlg.DefaultExt = ".jpg";
            if (dlg.ShowDialog() == true)
            {
                SaveImage(this.imgFotoResized, dlg.FileName);
            }
        }
        /// <summary>
        /// Produces 18 digits: year, month, day, 24-hour time and four fractional-second digits, so
        /// names made at least 0.1 ms apart differ.
        /// </summary>
        public string GetTimestamp(DateTime value)
        {
            return value.ToString("yyyyMMddHHmmssffff");
        }
        /// <summary>
        /// Renders the preview control itself into a bitmap of twice its Width and Height plus
        /// padding (10 x 10 pixels, or 3 x 2 for a signature), at 200 DPI, which scales the drawing
        /// by 200/96. A 125-high photo preview gives 125 * 2 + 10 = 260 pixels, and a signature
        /// width of 100 gives 203. The file is JPEG at quality 90, and FileMode.Create overwrites
        /// any existing file.
        /// </summary>
        void SaveImage(Image image, string path, bool f_firma = false)
        {
            int iResizeWidth = 10;
            int iResizeHeight = 10;
            if (f_firma == true)
            {
                iResizeWidth = 3;
            }
            if (f_firma == true)
            {
                iResizeHeight = 2;
            }

            
            var renderTargetBitmap = new RenderTargetBitmap(Convert.ToInt32(image.Width * 2) + iResizeWidth, Convert.ToInt32(image.Height * 2) + iResizeHeight, 200, 200, PixelFormats.Default);
            renderTargetBitmap.Render(image);
            JpegBitmapEncoder jpg = new JpegBitmapEncoder();
            jpg.QualityLevel = 90;
            jpg.Frames.Add(BitmapFrame.Create(renderTargetBitmap));
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {

                jpg.Save(fs);
            }
        }
        /// <summary>
        /// Stores the new value as the active frame's zoom, applies it to the cropper, and rebuilds
        /// that frame so its outline matches. Setting the slider in code also passes through here,
        /// which is how presets and frame switches restore each frame's zoom.
        /// </summary>
        private void objSliderZoom_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (_blnFirmaSelected)
            {
                _doubleZoomFirma = e.NewValue;
            }
            else
            {
                _doubleZoomFoto = e.NewValue;
            }
            this.UcImageCropper.ChangeZoom(e.NewValue);


            if (_blnFirmaSelected)
            {
                crateFirmaCanvas();
            }
            else
            {
                createFotoCanvas();
            }


        }
        /// <summary>
        /// Converts the cropper's GDI+ bitmap into a WPF BitmapImage through an in-memory BMP. The
        /// stream is rewound because Save leaves its position at the end. The same image feeds both
        /// signature previews, so SaveImage on imgFirmaResized renders the latest crop.
        /// </summary>
        void UcImageCropper_BitmapFirmaCropped(System.Drawing.Bitmap v_objBitmap)
        {
            System.IO.MemoryStream memory = new System.IO.MemoryStream();
            v_objBitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Bmp);
            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            memory.Seek(0, System.IO.SeekOrigin.Begin);
            bitmapImage.StreamSource = memory;
            bitmapImage.EndInit();


            this.imgFirma.Source = bitmapImage;
            this.imgFirmaResized.Source = bitmapImage;
        }
        /// <summary>
        /// Runs as the selection moves. It asks the cropper to save the crop for the active frame
        /// and remembers the new left/top so a rebuild keeps the frame in place. Right and bottom
        /// are always 0.
        /// </summary>
        void UcImageCropper_SelectionCanvasMoved(double v_left, double v_top, double v_right, double v_bottom)
        {

            this.UcImageCropper.SaveCroppedImage(_blnFirmaSelected);
            if (_blnFirmaSelected)
                myFirmaMargin = new Thickness(v_left, v_top, 0, 0);
            else
                myFotoMargin = new Thickness(v_left, v_top, 0, 0);
        }
        /// <summary>
        /// Same conversion as the signature handler. One crop feeds the photo preview, its resized
        /// copy and the thumbnail, which are saved to different paths.
        /// </summary>
        void UcImageCropper_BitmapCropped(System.Drawing.Bitmap v_objBitmap)
        {
            System.IO.MemoryStream memory = new System.IO.MemoryStream();
            v_objBitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Bmp);
            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            memory.Seek(0, System.IO.SeekOrigin.Begin);
            bitmapImage.StreamSource = memory;
            bitmapImage.EndInit();


            this.imgFoto.Source = bitmapImage;
            this.imgFotoResized.Source = bitmapImage;
            this.imgFotoThumb.Source = bitmapImage;



        }


        /// <summary>
        /// Starts from a clean state: cropper reset, both rotations and counters at 0, no
        /// highlight. The scanned image arrives later in TwainWin_TwainTransferReady.
        /// </summary>
        private void btnScanDirect_Click(object sender, RoutedEventArgs e)
        {

            this.UcImageCropper.resetImage();
            //rotazione
            this._intFirmaRotation = 0;
            this._intFotoRotation = 0;
            cSxRotation = 0;
            cDxRotation = 0;
            resetStroke();
            TwainInterface.Acquire(true);
        }

        /// <summary>
        /// Replaced by a new instance in setTwainProperty at load and after each transfer.
        /// </summary>
        protected WpfTwain TwainInterface;

        /// <summary>
        /// Both zooms start from the slider's initial value, so the first frame switch restores
        /// that value. Presets are loaded after the TWAIN wrapper exists. For the host checked
        /// below, the photo-size radio buttons are hidden and the acquisition type picks the
        /// layout: "1" selects the CQC size (250/125), "2" selects it and hides every signature
        /// control, and "0" keeps the default layout.
        /// </summary>
        void Window1_Loaded(object sender, RoutedEventArgs e)
        {
            _doubleZoomFirma = this.objSliderZoom.Value;
            _doubleZoomFoto = this.objSliderZoom.Value;
            setTwainProperty();
            caricaConfigINI();
            string VERSION = "";
            VERSION += Assembly.GetExecutingAssembly().GetName().Version.ToString();
            VERSION = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            this.Title = "Pratico Foto by Gartavik Net - v." + VERSION;
            App.OnAppClosing += App_OnAppClosing;

            if (m_strGestionale.CompareTo("galileo") == 0)
            {
                //Visualizzazione modale classica -- foto da 151x151 (patente e fototessera)
                this.rdFotoPatente.Visibility = Visibility.Hidden;
                this.rdFotoCQC.Visibility = Visibility.Hidden;
                if (m_strTipoAcquisizione.CompareTo("1") == 0)
                {//@ fototessera
                    rdFotoCQC.IsChecked = true;
                    imgFoto.Height = 250;
                    imgFotoResized.Height = 125;
                }
                else if (m_strTipoAcquisizione.CompareTo("2") == 0)
                {//Solamente Foto in formato 127x100 (solo per CQC)
                    rdFotoCQC.IsChecked = true;
                    imgFoto.Height = 250;
                    imgFotoResized.Height = 125;
                    txtFirma.Visibility = Visibility.Hidden;
                    btnSalvaFirma.Visibility = Visibility.Hidden;
                    chkSalvaFirma.Visibility = Visibility.Hidden;
                    grdGroupFirma.Visibility = Visibility.Hidden;
                }
                else if (m_strTipoAcquisizione.CompareTo("0") == 0)
                {//Solamente Firma
                    //in questo caso per galileo lasciamo semplicemente come originale
                }
            }
        }


        /// <summary>
        /// Clears the output paths and shuts down. SendUpdate is reached only for a non-modal run
        /// with a host name, and with its default argument it also shuts down.
        /// </summary>
        void App_OnAppClosing()
        {
            m_strPathGestionaleFoto = "";
            m_strPathGestionaleFirma = "";
            m_strPathGestionaleFotoCqc = "";
            m_strPathGestionaleFotoThumb = "";
            if (m_blnStartedModal == true || m_strGestionale.Length==0)
            {
                App.Current.Shutdown();
            }
            else
            {
                SendUpdate();
            }

        }

        /// <summary>
        /// Rebuilds the preset list from the INI file on each call. A missing file is created
        /// empty, and CreateText's writer is disposed at once so the file isn't held open. Preset
        /// names are the keys of [PRESETS]. For each name, a margin exists only if both left and
        /// top are present, and a missing zoom or rotation stays 0. Parse throws on malformed
        /// values, and nothing here catches the exception.
        /// </summary>
        void caricaConfigINI()
        {
            //settings
            if (System.IO.File.Exists(ClickOnceHelper.g_pathIni)==false)
            {
                System.IO.File.CreateText(ClickOnceHelper.g_pathIni).Dispose();
            }
            List<string> lstSezioni = ClickOnceHelper.g_objManageINI.GetKeys(ClickOnceHelper.g_pathIni, "PRESETS");
            List<PresetsSchema> lstPresetsSchema = new List<PresetsSchema>();
            foreach (string str in lstSezioni)
            {
                PresetsSchema objPresetsSchema = new PresetsSchema();
                objPresetsSchema.NOME_PRESETS = str;
                Thickness? thickFirma = null;
                Thickness? thickFoto = null;
                double dblZoomFoto = 0;
                double dblZoomFirma = 0;
                uint iFotoRotation = 0;
                uint iFirmaRotation = 0;
                string strFotoLeft = ClickOnceHelper.g_objManageINI.IniReadValue(str, "FOTO_LEFT");
                string strFotoTop = ClickOnceHelper.g_objManageINI.IniReadValue(str, "FOTO_TOP");
                if (strFotoLeft.Length > 0 && strFotoTop.Length > 0)
                {
                    thickFoto = new Thickness(double.Parse(strFotoLeft), double.Parse(strFotoTop), 0, 0);
                }
                string strFirmaLeft = ClickOnceHelper.g_objManageINI.IniReadValue(str, "FIRMA_LEFT");
                string strFirmaTop = ClickOnceHelper.g_objManageINI.IniReadValue(str, "FIRMA_TOP");
                if (strFirmaLeft.Length > 0 && strFirmaTop.Length > 0)
                {
                    thickFirma = new Thickness(double.Parse(strFirmaLeft), double.Parse(strFirmaTop), 0, 0);
                }
                string dblZoomFotoStr = ClickOnceHelper.g_objManageINI.IniReadValue(str, "ZOOM_FOTO");
                if (dblZoomFotoStr.Length > 0)
                {
                    dblZoomFoto = double.Parse(dblZoomFotoStr);
                }

                string dblZoomFirmaStr = ClickOnceHelper.g_objManageINI.IniReadValue(str, "ZOOM_FIRMA");
                if (dblZoomFirmaStr.Length > 0)
                {
                    dblZoomFirma = double.Parse(dblZoomFirmaStr);
                }
                string zFirmaRotationStr = ClickOnceHelper.g_objManageINI.IniReadValue(str, "ROTAZIONE_FIRMA");
                if (zFirmaRotationStr.Length > 0)
                {
                    iFirmaRotation = uint.Parse(zFirmaRotationStr);
                }

                string zFotoRotationStr = ClickOnceHelper.g_objManageINI.IniReadValue(str, "ROTAZIONE_FOTO");
                if (zFotoRotationStr.Length > 0)
                {
                    iFotoRotation = uint.Parse(zFotoRotationStr);
                }

                objPresetsSchema.MARGINI_FIRMA = thickFirma;
                objPresetsSchema.MARGINI_FOTO = thickFoto;
                objPresetsSchema.ZOOM_FOTO = dblZoomFoto;
                objPresetsSchema.ZOOM_FIRMA = dblZoomFirma;
                objPresetsSchema.ROTAZIONE_FIRMA = iFirmaRotation;
                objPresetsSchema.ROTAZIONE_FOTO = iFotoRotation;

                lstPresetsSchema.Add(objPresetsSchema);
            }
            UcImageCropper.addSchema(lstPresetsSchema);
            
        }
        /// <summary>
        /// Creates a fresh TWAIN wrapper and attaches the transfer and close handlers. Removing
        /// each handler before adding it keeps it attached once.
        /// </summary>
        private void setTwainProperty()
        {

            TwainInterface = new WpfTwain();
            TwainInterface.TwainTransferReady -= TwainWin_TwainTransferReady;
            TwainInterface.TwainTransferReady += TwainWin_TwainTransferReady;
            TwainInterface.TwainCloseRequest -= TwainUIClose;
            TwainInterface.TwainCloseRequest += TwainUIClose;
        }
        /// <summary>
        /// Writes the first transferred image to a new temporary file as JPEG at quality 100 and
        /// loads that file into the cropper; any further images are ignored. The temp path becomes
        /// m_strPathSelectedImage, the source ruotaParametrico rotates from. Controls are enabled
        /// and the photo frame built only when an image arrived, but the window is activated and
        /// the wrapper recreated either way. Any exception shows its message instead.
        /// </summary>
        void TwainWin_TwainTransferReady(WpfTwain sender, List<ImageSource> imageSources)
        {
            m_strPathSelectedImage = "";
            try
            {
                if (imageSources.Count > 0)
                {
                    JpegBitmapEncoder objJpgEncoder = new JpegBitmapEncoder();
                    System.Windows.Controls.Image objImg = new System.Windows.Controls.Image();
                    if (imageSources[0] == null)
                    {
                        System.Windows.MessageBox.Show("", "è null");
                    }
                    objImg.Source = imageSources[0];
                    string root = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    // GetTempFileName creates a zero-byte file with a unique name, which
                    // FileMode.Create then overwrites.
                    root = System.IO.Path.GetTempFileName();
                    objJpgEncoder.FlipVertical = false;
                    objJpgEncoder.QualityLevel = 100;
                    objJpgEncoder.Frames.Add(BitmapFrame.Create(objImg.Source as BitmapSource));
                    using (FileStream stream = new FileStream(root, FileMode.Create, FileAccess.Write))
                    {
                        objJpgEncoder.Save(stream);
                    }
                    m_strPathSelectedImage = root;
                    this.UcImageCropper.ImageUrl = root;

                    stackScelta.IsEnabled = true;
                    this.btnMeno.IsEnabled = true;
                    this.UcImageCropper.EnableToolbox();
                    this.btnPiu.IsEnabled = true;
                    this.objSliderZoom.IsEnabled = true;
                    this.btnSalvaFirma.IsEnabled = true;
                    this.btnSalvaFoto.IsEnabled = true;

                    createFotoCanvas();
                }
                Activate();
                setTwainProperty();


            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "Attenzione", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        void TwainUIClose(WpfTwain sender)
        {
        }
        void btnSelezionaScanner_Click(object sender, RoutedEventArgs e)
        {
            apriGestioneScanner();
        }
        private void apriGestioneScanner()
        {
            TwainInterface.Select();

        }


        /// <summary>
        /// Holds activation part 4. Window1_Loaded recognises "0", "1" and "2".
        /// </summary>
        string m_strTipoAcquisizione = "";
        /// <summary>
        /// Output paths stay empty unless set at launch. Confirm, unload and closing clear those
        /// not written.
        /// </summary>
        string m_strPathGestionaleFoto = "";
        string m_strPathGestionaleFirma = "";
        string m_strPathGestionaleFotoThumb = "";
        string m_strPathGestionaleFotoCqc = "";
        string m_strGestionale = "";
        /// <summary>
        /// Path of the image as loaded or scanned. Rotations are always applied starting from this
        /// file.
        /// </summary>
        string m_strPathSelectedImage = "";
        /// <summary>
        /// Left/top of each crop frame. An all-zero value means no saved position, so the frame
        /// builders fall back to the cropper's VerticalOffset.
        /// </summary>
        Thickness myFotoMargin = new Thickness();
        Thickness myFirmaMargin = new Thickness();

        /// <summary>
        /// Rotations and highlight are reset before the picker opens, so a cancelled picker still
        /// leaves the cropper cleared. The editing controls are enabled only after a valid file is
        /// loaded.
        /// </summary>
        private void btnSelezionaFile_Click(object sender, RoutedEventArgs e)
        {
            this.UcImageCropper.resetImage();
            //rotazione
            this._intFirmaRotation = 0;
            this._intFotoRotation = 0;
            cSxRotation = 0;
            cDxRotation = 0;
            resetStroke();
            int errGesFile = SelezionaDaFile(sender, null);
            if (errGesFile == 1)
            {
                return;
            }

            stackScelta.IsEnabled = true;
            this.btnMeno.IsEnabled = true;
            this.UcImageCropper.EnableToolbox();
            this.btnPiu.IsEnabled = true;
            this.objSliderZoom.IsEnabled = true;
            this.btnSalvaFirma.IsEnabled = true;
            this.btnSalvaFoto.IsEnabled = true;
            createFotoCanvas();
        }

       

        private void Window1_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        private void Window1_Closed(object sender, EventArgs e)
        {
        }
        //Media Operation
        int SelezionaDaFile(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Returns 0 after loading a file with an allowed extension. It returns 1 for a
            // cancelled dialog, an empty name or any other extension. The extension is lowercased,
            // so .JPG passes.
            m_strPathSelectedImage = "";
            //Primo caricamento dell'immagine: Apriamo il dialog con il filtro Immagini
            System.Windows.Forms.OpenFileDialog Browse = new System.Windows.Forms.OpenFileDialog();
            Browse.Filter = "Immagini|*.png;*.jpg;*.jpeg;*.bmp;*.gif";

            List<string> lstPermittedExtension = new List<string>();
            lstPermittedExtension.AddRange(new string[] { ".png", ".jpg", ".jpeg", ".bmp", ".gif" });

            if (Browse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //Controlliamo che il file ci sia
                if (!Browse.FileName.Equals(string.Empty))
                {
                    //selected image
                    System.IO.FileInfo tmpFile = new System.IO.FileInfo(Browse.FileName);
                    if (lstPermittedExtension.Contains(tmpFile.Extension.ToLower()) == true)
                    {
                        m_strPathSelectedImage = tmpFile.FullName;
                        this.UcImageCropper.ImageUrl = tmpFile.FullName;
                        return 0;
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("Tipo file non valido.");
                        return 1;
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("Selezionare un file immagina valido.");
                    return 1;
                }
            }
            return 1;
        }


        // |  imgFoto Operations
        private void imgFoto_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Makes the photo frame active. The flag is cleared before the slider is set so the
            // zoom goes to the photo. The stored photo rotation is then replayed from the source,
            // and the frame is rebuilt because ruotaParametrico resets the cropper.
            if (this.UcImageCropper.ImageUrl.Length == 0)
            {
                System.Windows.MessageBox.Show("Selezionare un file o acquisire una foto prima di continuare.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Warning);

                return;
            }
            _blnFirmaSelected = false;
            objSliderZoom.Value = _doubleZoomFoto;
            ruotaParametrico(_intFotoRotation);
            createFotoCanvas();
        }


        private void imgHelp_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            About objAbout = new About();
            objAbout.ShowDialog();
        }

        /// <summary>
        /// Draws the photo crop frame. A saved margin places it; otherwise the cropper's
        /// VerticalOffset does. The CQC radio button selects crateFotoSquare over
        /// crateFotoRectangle. After resetStroke clears both highlights, the red border marks the
        /// photo preview as active.
        /// </summary>
        private void createFotoCanvas()
        {
            resetStroke();
            _blnFirmaSelected = false;
            if (myFotoMargin.Left != 0 || myFotoMargin.Top != 0 || myFotoMargin.Right != 0 || myFotoMargin.Bottom != 0)
            {
                if (rdFotoCQC.IsChecked == true)
                {
                    this.UcImageCropper.crateFotoSquare(myFotoMargin);
                }
                else
                {
                    this.UcImageCropper.crateFotoRectangle(myFotoMargin);
                }
            }
            else
            {
                if (rdFotoCQC.IsChecked == true)
                {
                    this.UcImageCropper.crateFotoSquare(this.UcImageCropper.VerticalOffset());
                }
                else
                {
                    this.UcImageCropper.crateFotoRectangle(this.UcImageCropper.VerticalOffset());
                }
            }
            this.rectFoto.Stroke = Brushes.Red;
            this.rectFoto.StrokeThickness = 4;
            this.UcImageCropper.Focus();

        }


        // |  imgFirma Operations
        private void imgFirma_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Signature counterpart of the photo click. The flag is set first so the slider value
            // is stored as the signature zoom.
            if (this.UcImageCropper.ImageUrl.Length == 0)
            {
                System.Windows.MessageBox.Show("Selezionare un file o acquisire una foto prima di continuare.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            _blnFirmaSelected = true;
            objSliderZoom.Value = _doubleZoomFirma;
            ruotaParametrico(_intFirmaRotation);
            crateFirmaCanvas();
        }

        /// <summary>
        /// Same pattern as createFotoCanvas with a single signature shape. A margin counts as saved
        /// when any of its sides is non-zero.
        /// </summary>
        private void crateFirmaCanvas()
        {
            resetStroke();
            _blnFirmaSelected = true;
            if (myFirmaMargin.Left != 0 || myFirmaMargin.Top != 0 || myFirmaMargin.Right != 0 || myFirmaMargin.Bottom != 0)
            {
                this.UcImageCropper.crateFirmaRectangle(myFirmaMargin);
            }
            else
            {
                this.UcImageCropper.crateFirmaRectangle(this.UcImageCropper.VerticalOffset());
            }
            this.rectFirma.Stroke = Brushes.Red;
            this.rectFirma.StrokeThickness = 4;

            this.UcImageCropper.Focus();
        }
        /// <summary>
        /// Hides both preview highlights. The frame builders then re-highlight the active one.
        /// </summary>
        private void resetStroke()
        {
            this.rectFirma.StrokeThickness = 0;
            this.rectFoto.StrokeThickness = 0;
        }


        #region Controlli Immagine

        private void btnMeno_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Set by MouseUp to stop the repeat loop of the matching zoom button. It is written on the
        /// UI thread and read by the background loop.
        /// </summary>
        bool btnPiuUp;
        bool btnMenoUp;

        /// <summary>
        /// Press-and-hold zoom: a background thread posts ZoomIn to the UI thread every 350 ms
        /// until release. The flag is checked after each post, so even a quick click zooms one
        /// step, and a one-second hold posts at about 0.35, 0.70 and 1.05 s for +0.06. IsBackground
        /// lets the process exit while the loop runs.
        /// </summary>
        private void btnPiu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            btnPiuUp = false;
            Thread objThreadZoomIn = new Thread(() => thZoomIn());
            objThreadZoomIn.IsBackground = true;
            objThreadZoomIn.Start();
        }

        private void btnPiu_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            btnPiuUp = true;
        }

        void thZoomIn()
        {
            do
            {
                Thread.Sleep(350);
                // The slider belongs to the UI thread, so each step is queued through the
                // Dispatcher.
                this.Dispatcher.BeginInvoke(new Action(() => ZoomIn()));
            } while (btnPiuUp != true);
        }

        /// <summary>
        /// Steps by 0.02 while below Maximum. The slider's changed event then stores the zoom and
        /// rebuilds the active frame.
        /// </summary>
        void ZoomIn()
        {
            if (objSliderZoom.Value < objSliderZoom.Maximum)
                objSliderZoom.Value = objSliderZoom.Value + 0.02;
        }


        private void btnPiu_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Same hold-to-repeat loop as the plus button, stepping down.
        /// </summary>
        private void btnMeno_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            btnMenoUp = false;
            Thread objThreadZoomOut = new Thread(() => thZoomOut());
            objThreadZoomOut.IsBackground = true;
            objThreadZoomOut.Start();
        }

        private void btnMeno_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            btnMenoUp = true;
        }

        void thZoomOut()
        {
            do
            {
                Thread.Sleep(350);
                this.Dispatcher.BeginInvoke(new Action(() => ZoomOut()));
            } while (btnMenoUp != true);
        }

        /// <summary>
        /// Steps down by 0.02 while above Minimum.
        /// </summary>
        void ZoomOut()
        {
            if (objSliderZoom.Value > objSliderZoom.Minimum)
                objSliderZoom.Value = objSliderZoom.Value - 0.02;
        }
        #endregion




        /// <summary>
        /// CQC size: the preview is twice the resized height, and the frame is redrawn for the new
        /// height. SaveImage then renders 125 * 2 + 10 = 260 pixels high.
        /// </summary>
        private void rdFotoCQC_Click(object sender, RoutedEventArgs e)
        {
            imgFoto.Height = 250; //127
            imgFotoResized.Height = 125; //100
            createFotoCanvas();
        }

        /// <summary>
        /// Patente size, again with a 2:1 ratio between the preview and the saved copy.
        /// </summary>
        private void rdFotoPatente_Click(object sender, RoutedEventArgs e)
        {
            imgFoto.Height = 302; //151
            imgFotoResized.Height = 151; // 151
            createFotoCanvas();
            
        }

        

        /// <summary>
        /// A left double-click discards the saved photo position. The zero margin makes
        /// createFotoCanvas fall back to the cropper's default placement.
        /// </summary>
        private void imgFoto_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.UcImageCropper.ImageUrl.Length == 0)
            {
                System.Windows.MessageBox.Show("Selezionare un file o acquisire una foto prima di continuare.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Warning);

                return;
            }
            if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
            {
                myFotoMargin = new Thickness(0, 0, 0, 0);

                createFotoCanvas();
            }
        }

        /// <summary>
        /// Same double-click reset for the signature frame.
        /// </summary>
        private void imgFirma_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.UcImageCropper.ImageUrl.Length == 0)
            {
                System.Windows.MessageBox.Show("Selezionare un file o acquisire una foto prima di continuare.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Warning);

                return;
            }
            if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
            {
                myFirmaMargin = new Thickness(0, 0, 0, 0);

                crateFirmaCanvas();
            }
        }

        /// <summary>
        /// Nudge buttons: the frame is built first so Canvas_Margin refers to the photo frame, then
        /// that margin is shifted by 2 and the frame is rebuilt. Up adds 2 to Top, down subtracts 2
        /// from Top, left adds 2 to Left, and right subtracts 2 from Left.
        /// </summary>
        private void arFoto_up_clicked(object sender, MouseButtonEventArgs e)
        {
            createFotoCanvas(); 

            myFotoMargin = this.UcImageCropper.Canvas_Margin;
            myFotoMargin.Top = myFotoMargin.Top + 2;  //@ Value hardcoded
            createFotoCanvas();
        }

        private void arFoto_left_clicked(object sender, MouseButtonEventArgs e)
        {
            createFotoCanvas();
            myFotoMargin = this.UcImageCropper.Canvas_Margin;
            myFotoMargin.Left = myFotoMargin.Left + 2;  //@ Value hardcoded
            createFotoCanvas();
        }

        private void arFoto_right_clicked(object sender, MouseButtonEventArgs e)
        {
            createFotoCanvas();

            myFotoMargin = this.UcImageCropper.Canvas_Margin;
            myFotoMargin.Left = myFotoMargin.Left - 2;  //@ Value hardcoded
            createFotoCanvas();
        }

        private void arFoto_down_clicked(object sender, MouseButtonEventArgs e)
        {
            createFotoCanvas();

            myFotoMargin = this.UcImageCropper.Canvas_Margin;
            myFotoMargin.Top = myFotoMargin.Top - 2;  //@ Value hardcoded
            createFotoCanvas();
        }


        /// <summary>
        /// Signature nudges follow the same build, read Canvas_Margin, shift by 2, rebuild pattern.
        /// </summary>
        private void arFirma_up_clicked(object sender, MouseButtonEventArgs e)
        {
            crateFirmaCanvas();

            myFirmaMargin = this.UcImageCropper.Canvas_Margin;
            myFirmaMargin.Top = myFirmaMargin.Top + 2;  //@ Value hardcoded
            crateFirmaCanvas();
        }

        private void arFirma_left_clicked(object sender, MouseButtonEventArgs e)
        {
            crateFirmaCanvas();
            myFirmaMargin = this.UcImageCropper.Canvas_Margin;
            myFirmaMargin.Left = myFirmaMargin.Left + 2;  //@ Value hardcoded
            crateFirmaCanvas();
        }

        private void arFirma_right_clicked(object sender, MouseButtonEventArgs e)
        {
            crateFirmaCanvas();

            myFirmaMargin = this.UcImageCropper.Canvas_Margin;
            myFirmaMargin.Left = myFirmaMargin.Left - 2;  //@ Value hardcoded
            crateFirmaCanvas();
        }

        private void arFirma_down_clicked(object sender, MouseButtonEventArgs e)
        {
            crateFirmaCanvas();

            myFirmaMargin = this.UcImageCropper.Canvas_Margin;
            myFirmaMargin.Top = myFirmaMargin.Top - 2;  //@ Value hardcoded
            crateFirmaCanvas();
        }

        /// <summary>
        /// The nudge controls appear on hover only once an image is loaded.
        /// </summary>
        private void grdFirma_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.UcImageCropper.ImageUrl.Length > 0)
            {
                grdControlFirma.Visibility = Visibility.Visible;
            }
        }

        private void grdFoto_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.UcImageCropper.ImageUrl.Length > 0)
            {
                grdControlFoto.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Hiding also requires a loaded image. Without one, the controls keep their current
        /// visibility.
        /// </summary>
        private void grdFoto_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.UcImageCropper.ImageUrl.Length > 0)
            {
                grdControlFoto.Visibility = Visibility.Hidden;
            }
        }

        private void grdFirma_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.UcImageCropper.ImageUrl.Length > 0)
            {
                grdControlFirma.Visibility = Visibility.Hidden;
            }
        }
    }
}
