using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace CYRAREX
{
    /// <summary>
    /// Records the keys and mouse buttons pressed while the Record label is selected, as ucCmd rows.
    /// </summary>
    public partial class MainWindow : Window
    {
        // Runs from the last recorded row; stopped and zero until the first row after Record is
        // selected.
        Stopwatch sw = new Stopwatch();

        public MainWindow()
        {
            InitializeComponent();
            lab_Record.SetData("Record");
            lab_Clear.SetData("Clear");
            lab_Record.NotifyClickLabelEvent += lab_NotifyClickLabel;
            lab_Clear.NotifyClickLabelEvent += lab_NotifyClickLabel;
        }

        private void lab_NotifyClickLabel(UserLabel label)
        {
            if (label == lab_Record)
            {
                if (lab_Record.Selected)
                {
                    sw.Reset();
                }
                else
                {
                    lab_Record.SetOldColor();
                }
                return;
            }

            MessageWnd wnd;
            if (stack_Cmd.Children.Count > 0)
            {
                wnd = new MessageWnd(IconType.WARNING, "Clear all commands?", BtnType.BTN_OK_CANCEL, null, null);
            }
            else
            {
                wnd = new MessageWnd(IconType.INFO, "There are no commands to clear.", BtnType.BTN_OK, null, null);
            }
            wnd.Owner = this;
            if (wnd.ShowDialog() == true)
            {
                stack_Cmd.Children.Clear();
            }
            lab_Clear.SetOldColor();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Alt and the keys pressed with it arrive as Key.System, with the real key in SystemKey.
            Key key = e.Key == Key.System ? e.SystemKey : e.Key;
            RecordCmd(CMD_TYPE.KB, key.ToString());
        }

        private void ScrollViewer_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            RecordCmd(CMD_TYPE.MS, e.ChangedButton.ToString());
        }

        private void RecordCmd(CMD_TYPE type, string Cmd)
        {
            if (!lab_Record.Selected) return;

            if (sw.IsRunning)
            {
                AddCmd(CMD_TYPE.DELAY, sw.ElapsedMilliseconds + " ms");
            }
            sw.Restart();
            AddCmd(type, Cmd);
        }

        private void AddCmd(CMD_TYPE type, string Cmd)
        {
            ucCmd cmd = new ucCmd();
            cmd.SetData(type, Cmd);
            stack_Cmd.Children.Add(cmd);
        }
    }
}
