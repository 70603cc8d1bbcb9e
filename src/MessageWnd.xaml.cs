/*
 * Shows a message box with an icon chosen by type, a message, and one or two clickable text labels
 * that act as OK and Cancel buttons. The parameterized constructor sets the icon, the texts and
 * which buttons are visible. Window_Loaded then applies the skin colour, and the hover handlers
 * reuse it to invert the label colours. The press and release handlers share bLBDown, so a click
 * counts only when both happen on a label. The chosen answer is kept in result until
 * Window_Closing copies it into DialogResult, and pressing elsewhere on the window drags it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;


namespace CYRAREX
{
    /// <summary>
    /// MessageWnd.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MessageWnd : Window
    {
        int iSelectColor;
        /// <summary>
        /// Set by a left press on a button label and cleared when the pointer leaves any label; a
        /// release closes the window only while it is set.
        /// </summary>
        bool bLBDown;
        BtnType btnType;
        Brush skinBrush;
        /// <summary>
        /// Answer handed to DialogResult on closing; stays false when the window closes other than
        /// through the OK label.
        /// </summary>
        bool result;

        public MessageWnd()
        {
            InitializeComponent();
            
        }

        public MessageWnd(IconType icon_type, string Msg, BtnType bnType, string ok, string cancel )
        {
            InitializeComponent();

            switch (icon_type)
            {
                case IconType.ERR:
                    img_Icon.Source = LoadImg(new Uri( "pack://application:,,/Images/icon_Error.png"));
                    break;
                case IconType.WARNING:
                    img_Icon.Source = LoadImg(new Uri("pack://application:,,/Images/icon_Alert.png"));
                    break;
                default:
                    img_Icon.Source = LoadImg(new Uri("pack://application:,,/Images/icon_Info.png"));
                    break;
            }

            if(ok == null){
                ok = "OK";
            }
            if(cancel==null){
                cancel ="Cancel";
            }
            lab_Msg.Content = Msg;
            lab_OK.Content = ok;
            lab_Cancel.Content = cancel;
            // Only BTN_OK_CANCEL shows the cancel label; Hidden keeps its layout space, so the OK
            // label does not move.
            if (bnType != BtnType.BTN_OK_CANCEL)
            {
                lab_Cancel.Visibility = Visibility.Hidden;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The skin value is written as hex after a hash, e.g. 0x1E90FF gives "#1E90FF", which
            // BrushConverter parses into a solid brush.
            String colorstr = "#" +App.iColor[App.skin_color].ToString("X");

            BrushConverter converter = new BrushConverter();
            // Stored because the hover handlers swap it between foreground and background.
            skinBrush = (Brush)converter.ConvertFrom(colorstr);
            lab_Msg.Foreground = skinBrush;
            lab_OK.Foreground = skinBrush;
            lab_Cancel.Foreground = skinBrush;
        }
        

        public BitmapImage LoadImg(Uri uri)
        {
            return new BitmapImage(uri);
        }


        private void lab_MouseEnter(object sender, MouseEventArgs e)
        {
            Label lab = sender as Label;
            if (lab == null) return;
            
            
            this.Cursor = Cursors.Hand;
            switch (lab.Name)
            {
                case "lab_OK":

                    lab_OK.Foreground = new SolidColorBrush(Colors.White);
                    lab_OK.Background = skinBrush;

                    break;
                case "lab_Cancel":

                    lab_Cancel.Foreground = new SolidColorBrush(Colors.White);
                    lab_Cancel.Background = skinBrush;
                    
                    break;
            }
        }

        private void lab_MouseLeave(object sender, MouseEventArgs e)
        {
            Label lab = sender as Label;
            if(lab==null) return;

            switch (lab.Name)
            {
                case "lab_OK":
                    // Alpha 0 makes the background transparent again, undoing the hover highlight.
                    lab_OK.Background = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
                    lab_OK.Foreground = skinBrush;
                    break;
                case "lab_Cancel":
                    lab_Cancel.Background = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
                    lab_Cancel.Foreground = skinBrush;
                    break;
            }
            this.Cursor = Cursors.Arrow;
            bLBDown = false;

        }

        private void lab_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Label lab = sender as Label;
            if (lab == null) return;
            
            bLBDown = true;
            // Marking the press handled stops it from also reaching the window's press handler,
            // whose DragMove would start dragging the window.
            e.Handled=true;
        }

        private void lab_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Label lab = sender as Label;
            if (lab == null) return;

            // A release closes the box only after a press on this button label that has not
            // left it.
            if(bLBDown ==true)
            {
                switch(lab.Name)
                {
                    case "lab_OK":                        
                        result = true;
                        this.Close();
                        break;
                    case "lab_Cancel":
                        result = false;
                        this.Close();
                        break;
                }
            }

        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.DialogResult = result;
        }
    }
}
