/*
 * Displays one command entry as an icon chosen by its command type next to its text, coloured with
 * the current skin colour. SetData must be called to fill the control; a type other than DELAY, KB
 * or MS leaves the icon unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CYRAREX
{
    /// <summary>
    /// Interaction logic for ucCmd.xaml
    /// </summary>
    public partial class ucCmd :UserControl
    {
        public ucCmd()
        {
            InitializeComponent();
        }

        public void SetData(CMD_TYPE type, String Cmd)
        {
            switch (type)
            {
                case CMD_TYPE.DELAY:
                    img_type.Source = new BitmapImage(new Uri("pack://application:,,/Images/clock-icon.png"));
                    break;
                case CMD_TYPE.KB:
                    img_type.Source = new BitmapImage(new Uri("pack://application:,,/Images/keyboard.png"));
                    break;
                case CMD_TYPE.MS:
                    img_type.Source = new BitmapImage(new Uri("pack://application:,,/Images/mouse.png"));
                    break;
            }

            var converter = new BrushConverter();

            // BrushConverter accepts lower-case hex just like the upper-case form used in
            // MessageWnd.
            string colorstr = "#" + App.iColor[App.skin_color].ToString("x");

            lab_cmd.Content = Cmd;
            lab_cmd.Foreground = (Brush)converter.ConvertFrom(colorstr);
        }

    }
}
