/*
 * A clickable text label whose colors follow the skin index held in App. SetData sets the text
 * with a skin-colored foreground on the default background. A left press, then a release without
 * the pointer leaving, inverts the colors to a skin background with black text, stores the text in
 * select_str, toggles Selected and raises NotifyClickLabelEvent with this label. SetOldColor puts
 * back a black background with skin-colored text, and nothing in this class calls it.
 */
namespace CYRAREX
{
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    public partial class UserLabel : UserControl
    {
        /// <summary>
        /// Null while nobody is subscribed; grows through the event's add accessor.
        /// </summary>
        private NotifyClickLabelDelegate clickHandlers;
        /// <summary>
        /// Set by a press and cleared by leaving the label or by the release that counts as a
        /// click.
        /// </summary>
        private bool bLBDown = false;
	    private bool bChecked;
        public string select_str;

        public UserLabel()
        {
            this.InitializeComponent();
        }
        public event NotifyClickLabelDelegate NotifyClickLabelEvent
        {
            add
            {
                // Lock-free update: if another thread changed the handler list between the read
                // and the exchange, CompareExchange returns that newer list and the loop combines
                // again, so no subscription is lost.
                NotifyClickLabelDelegate expected;
                NotifyClickLabelDelegate current = this.clickHandlers;
                do
                {
                    expected = current;
                    NotifyClickLabelDelegate combined = (NotifyClickLabelDelegate) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<NotifyClickLabelDelegate>(ref this.clickHandlers, combined, expected);
                }
                while (current != expected);
            }
            remove
            {
                NotifyClickLabelDelegate expected;
                NotifyClickLabelDelegate current = this.clickHandlers;
                do
                {
                    expected = current;
                    // Removing a handler that was never added leaves the list as it was.
                    NotifyClickLabelDelegate reduced = (NotifyClickLabelDelegate) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<NotifyClickLabelDelegate>(ref this.clickHandlers, reduced, expected);
                }
                while (current != expected);
            }
        }

	    public bool Selected
	    {
		    get
		    {
			    return bChecked;
		    }
		    set
		    {
			    bChecked = value;
		    }
	    }

	    private void NotifyClickLabel()
	    {
		    // Skipped when there are no subscribers.
		    if (clickHandlers != null)
		    {
			    clickHandlers(this);
		    }
	    }

	    public void SetData(string Cmd)
	    {
            BrushConverter converter = new BrushConverter();
            // ToString("x") on 0xFF00A5FF gives "ff00a5ff", so skin 0 yields "#ff00a5ff", which
            // BrushConverter reads as alpha, red, green and blue.
            string str = "#" + App.iColor[App.skin_color].ToString("x");
		    lab2_cmd.Content = Cmd;
            lab2_cmd.Foreground = (Brush)converter.ConvertFrom(str);
	    }

	    public string GetSelect()
	    {
		    return select_str;
	    }

        private void lab2_cmd_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.bLBDown = true;
        }

        private void lab2_cmd_MouseLeave(object sender, MouseEventArgs e)
        {
            // A press that leaves the label before its release is no click.
            this.bLBDown = false;
        }

	    public bool SetOldColor()
	    {
            BrushConverter bc = new BrushConverter();
            string str = "#" + App.iColor[App.skin_color].ToString("x");
            lab2_cmd.Background = (Brush)bc.ConvertFrom("#ff000000");
            lab2_cmd.Foreground = (Brush)bc.ConvertFrom(str);
                return true;
	    }

        private void lab2_cmd_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Acts only if the press began on this label and the pointer has not left it since,
            // so a drag from elsewhere is ignored.
            if (this.bLBDown)
            {
                this.bLBDown = false;
                // GetSelect returns this; it stays null until the first click.
                this.select_str = this.lab2_cmd.Content.ToString();
                string str = "#" + App.iColor[App.skin_color].ToString("x");
                BrushConverter bc = new BrushConverter();
                lab2_cmd.Background = (Brush)bc.ConvertFrom(str);
                lab2_cmd.Foreground = (Brush)bc.ConvertFrom("#ff000000");
		        // Flips on every counted click, whatever its value, while the colors are
		        // highlighted each time.
		        if (bChecked)
		        {
                    bChecked = false;
		        }
		        else
		        {
			        bChecked = true;
		        }
                this.NotifyClickLabel();
            }
        }
    }
}
