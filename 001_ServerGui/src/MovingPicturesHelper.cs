using System;
using System.Windows;
using ServerGui;
using TORBENIX.GuiBasics;

/// <summary>
/// The program's message boxes, shown on the UI thread from any thread: through the GuiBasics
/// dialog, or through CountdownMessageBox when the box closes by itself after a timeout.
/// </summary>
public static class MovingPicturesHelper
{
    /// <summary>
    /// Shown over the main window (Dialog.MainWindow must be set).
    /// </summary>
    public static void ShowMessageBox(string message, string title)
    {
        Dialog.ShowDialog(title, message, Dialog.Icon.Info, Dialog.ButtonType.Ok);
    }

    /// <summary>
    /// Shown over the main window; the dialog has two buttons, so Cancel of YesNoCancel is not
    /// offered.
    /// </summary>
    public static MessageBoxResult ShowMessageBox(string message, string title, MessageBoxButton buttons)
    {
        bool yesNo = buttons == MessageBoxButton.YesNo || buttons == MessageBoxButton.YesNoCancel;
        bool primary = Dialog.ShowDialog(title, message, Dialog.Icon.Question,
            yesNo ? Dialog.ButtonType.YesNo : buttons == MessageBoxButton.OK ? Dialog.ButtonType.Ok : Dialog.ButtonType.OkCancel);

        if (yesNo)
            return primary ? MessageBoxResult.Yes : MessageBoxResult.No;
        return primary ? MessageBoxResult.OK : MessageBoxResult.Cancel;
    }

    /// <summary>
    /// Closes by itself after the timeout; then it returns MessageBoxResult.None. The owner may be
    /// null (before the main window exists).
    /// </summary>
    public static MessageBoxResult ShowMessageBox(Window owner, string message, string title, MessageBoxButton buttons, TimeSpan timeout)
    {
        MessageBoxResult result = MessageBoxResult.None;
        ThreadHelper.Dispatch(() =>
        {
            CountdownMessageBox.userInteraction = MessageBoxResult.None;
            CountdownMessageBox box = new CountdownMessageBox(message, title, buttons, timeout);
            box.Owner = owner;
            box.ShowDialog();
            result = CountdownMessageBox.userInteraction;
        });
        return result;
    }

    /// <summary>
    /// The owner may be null (before the main window exists).
    /// </summary>
    public static void ShowMessageBox(Window owner, string message, string title)
    {
        ThreadHelper.Dispatch(() =>
        {
            Dialog dialog = new Dialog(title, message, Dialog.Icon.Info, Dialog.ButtonType.Ok);
            dialog.Owner = owner;
            dialog.ShowDialog();
        });
    }
}

/// <summary>
/// A plain message box with an OK button, over the main window.
/// </summary>
public static class WpfMessageBox
{
    public static void Show(string message)
    {
        MovingPicturesHelper.ShowMessageBox(message, "");
    }
}
