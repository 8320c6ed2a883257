/*
 * Shows a message window whose buttons follow a MessageBoxButton value and which closes itself
 * when a per-second countdown reaches zero. The result lives in two static fields, so a caller
 * reads userInteraction and status after the window closes. A button click stores its answer and
 * ends the countdown, while the timer running out leaves userInteraction as it was. Every closing
 * path goes through ShowAndHandleStatus, which stores the reason, stops the timer and closes the
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace ServerGui
{
    public partial class CountdownMessageBox : Window
    {
        /// <summary>
        /// Shared by all instances; each constructor sets it to CountdownRuns and each close
        /// overwrites it.
        /// </summary>
        public static STATUS status;
        /// <summary>
        /// The constructor does not reset it, so after a countdown close it still holds whatever
        /// answer an earlier box stored, or None if there was none.
        /// </summary>
        public static MessageBoxResult userInteraction = MessageBoxResult.None;

        public enum STATUS
        {
            None,
            CountdownRuns,
            StoppedByUserInteraction,
            StoppedByCountdown
        };

        System.Windows.Threading.DispatcherTimer timer = null;
        int countDownSeconds = 0;

        public CountdownMessageBox(string message, string title, MessageBoxButton type, TimeSpan timeout)
        {
            InitializeComponent();

            MessageTextBox.Text = message;
            Title = title;

            // Truncated to whole seconds, so 20.7 seconds counts down from 20.
            countDownSeconds = (int)timeout.TotalSeconds;
            CountDownLabel.Text = countDownSeconds + "";

            // The YesNo case does not set OKButton, which keeps its XAML visibility; an undefined
            // button value hides the whole window.
            switch (type)
            {
                case MessageBoxButton.OK: YesButton.Visibility = Visibility.Hidden;
                    NoButton.Visibility = Visibility.Hidden;
                    CancelButton.Visibility = Visibility.Hidden;
                    OKButton.Visibility = Visibility.Visible;
                    AbortButton.Visibility = Visibility.Hidden;
                    break;
                case MessageBoxButton.YesNo: YesButton.Visibility = Visibility.Visible;
                    NoButton.Visibility = Visibility.Visible;
                    CancelButton.Visibility = Visibility.Hidden;
                    AbortButton.Visibility = Visibility.Hidden;
                    break;
                case MessageBoxButton.OKCancel: YesButton.Visibility = Visibility.Hidden;
                    NoButton.Visibility = Visibility.Hidden;
                    CancelButton.Visibility = Visibility.Visible;
                    OKButton.Visibility = Visibility.Visible;
                    AbortButton.Visibility = Visibility.Hidden;
                    break;
                case MessageBoxButton.YesNoCancel: YesButton.Visibility = Visibility.Visible;
                    CancelButton.Visibility = Visibility.Visible;
                    NoButton.Visibility = Visibility.Visible;
                    AbortButton.Visibility = Visibility.Hidden;
                    OKButton.Visibility = Visibility.Hidden;
                    break;
                default: this.Visibility = Visibility.Hidden;
                    break;
            }

            status = STATUS.CountdownRuns;
            // A DispatcherTimer ticks on the UI thread, so the handler can change the label and
            // close the window directly.
            timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
            timer.Tick += tickCountdown;
            timer.Start();
        }

        /// <summary>
        /// Keeps why the countdown ended and closes the box; the answer is in userInteraction.
        /// </summary>
        private void ShowAndHandleStatus(STATUS newStatus)
        {
            status = newStatus;
            timer.Stop();
            Close();
        }


        private void tickCountdown(object sender, EventArgs args)
        {
            // Decrements before display, so a 20-second box shows 19 on the first tick and closes
            // on the twentieth.
            CountDownLabel.Text = --countDownSeconds + "";

            if (0 == countDownSeconds)
            {
                ShowAndHandleStatus(STATUS.StoppedByCountdown);

                timer.Stop();
            }
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            // Each button stores its answer before closing, so a caller reading userInteraction
            // after the window closes sees it.
            userInteraction = MessageBoxResult.Yes;
            ShowAndHandleStatus(STATUS.StoppedByUserInteraction);
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            userInteraction = MessageBoxResult.No;
            ShowAndHandleStatus(STATUS.StoppedByUserInteraction);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            userInteraction = MessageBoxResult.Cancel;
            ShowAndHandleStatus(STATUS.StoppedByUserInteraction);
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            userInteraction = MessageBoxResult.OK;
            ShowAndHandleStatus(STATUS.StoppedByUserInteraction);
        }
    }
}
