/*
 * Lets the user drag a selection rectangle over a canvas. Pressing the left button starts a
 * zero-sized Border at the pointer and captures the mouse. Moving resizes the Border from the
 * start point. Releasing ends the capture and raises CropImage, but only if the box is at least
 * one unit wide and one unit tall.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PhotoManager
{
    /// <summary>
    /// Canvas di selezione del ritaglio: l'immagine è il figlio 0, il riquadro (rubberBand) il
    /// figlio 1. Il riquadro si traccia col mouse o con createCustomRectangle; al rilascio del
    /// mouse CropImage chiede il ritaglio.
    /// </summary>
    public class SelectionCanvas : Canvas
    {
        public event RoutedEventHandler CropImage;

        /// <summary>
        /// Null until the first createCustomRectangle call; every call replaces it with a new
        /// Border rather than reusing the old one.
        /// </summary>
        public Border rubberBand = null;
        private Point m_ptInizio;

        public static readonly DependencyProperty CropperStyleProperty = DependencyProperty.Register(
            "CropperStyle", typeof(Style), typeof(SelectionCanvas));

        public Style CropperStyle
        {
            get { return (Style)GetValue(CropperStyleProperty); }
            set { SetValue(CropperStyleProperty, value); }
        }

        public void createCustomRectangle(double v_dblWidth, double v_dblHeight, double v_dblLeft, double v_dblTop)
        {
            if (rubberBand != null)
                Children.Remove(rubberBand);
            rubberBand = new Border();
            if (CropperStyle != null)
                rubberBand.Style = CropperStyle;
            else
            {
                rubberBand.BorderBrush = Brushes.Red;
                rubberBand.BorderThickness = new Thickness(1);
            }
            rubberBand.Width = v_dblWidth;
            rubberBand.Height = v_dblHeight;
            Canvas.SetLeft(rubberBand, v_dblLeft);
            Canvas.SetTop(rubberBand, v_dblTop);
            // Inserting at Min(1, Count) puts the box right after the first child, above the
            // image, or at index 0 when the canvas is empty.
            Children.Insert(System.Math.Min(1, Children.Count), rubberBand);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            m_ptInizio = e.GetPosition(this);
            createCustomRectangle(0, 0, m_ptInizio.X, m_ptInizio.Y);
            CaptureMouse();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Movement without capture, meaning no drag is under way, leaves the box alone.
            if (!IsMouseCaptured || rubberBand == null)
                return;
            Point ptCorrente = e.GetPosition(this);
            // Left and top come from the smaller coordinate and size from the absolute difference,
            // so dragging up or left works. Start (50,50) with pointer (20,80) gives left 20, top
            // 50, width 30, height 30.
            rubberBand.Width = System.Math.Abs(ptCorrente.X - m_ptInizio.X);
            rubberBand.Height = System.Math.Abs(ptCorrente.Y - m_ptInizio.Y);
            Canvas.SetLeft(rubberBand, System.Math.Min(ptCorrente.X, m_ptInizio.X));
            Canvas.SetTop(rubberBand, System.Math.Min(ptCorrente.Y, m_ptInizio.Y));
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            // A release with no capture in effect raises nothing.
            if (!IsMouseCaptured)
                return;
            ReleaseMouseCapture();
            // Un riquadro vuoto non si ritaglia.
            if (rubberBand == null || rubberBand.Width < 1 || rubberBand.Height < 1)
                return;
            RoutedEventHandler hdlCropImage = CropImage;
            if (hdlCropImage != null)
                hdlCropImage(this, new RoutedEventArgs());
        }
    }
}
