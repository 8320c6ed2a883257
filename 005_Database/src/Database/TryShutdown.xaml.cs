/*
 * Shows a countdown from 60 seconds, driven by a one-second DispatcherTimer that starts once the
 * window is loaded; at zero it stops the timer, calls Util.WindowsShutdown(false) and closes.
 * Cancel closes early, and the Closed handler stops the timer and clears
 * DboShutdown.TryShutdownIsActive after either way out.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Utils;

namespace Database
{
  /// <summary>
  /// Popup of a due shutdown slot (DboShutdown.TryShutdownNow): counts down, then shuts Windows
  /// down unless cancelled. Closing it ends DboShutdown.TryShutdownIsActive.
  /// </summary>
  public partial class TryShutdown : Window
  {
    private DispatcherTimer timer = new DispatcherTimer();
    private int countDownSeconds = 60;

    public TryShutdown()
    {
      InitializeComponent();
      CountDownLabel.Text = countDownSeconds + "";
      timer.Interval = TimeSpan.FromSeconds(1);
      timer.Tick += tickCountdown;
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      timer.Start();
    }

    private void tickCountdown(object sender, EventArgs e)
    {
      // The count is decremented before it is shown, so the first tick shows 59 and the shutdown
      // runs on the sixtieth tick.
      CountDownLabel.Text = --countDownSeconds + "";
      if (countDownSeconds == 0)
      {
        timer.Stop();
        Util.WindowsShutdown(false);
        Close();
      }
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
      Close();
    }

    private void Window_Closed(object sender, EventArgs e)
    {
      timer.Stop();
      DboShutdown.TryShutdownIsActive = false;
    }
  }
}
