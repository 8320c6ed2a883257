using System.Threading.Tasks;
using System.Windows.Navigation;

namespace TORBENIX.GuiBasics
{
    /// <summary>
    /// Implemented by the main window that Dialog.MainWindow is set to: blurs it behind a dialog,
    /// holds its transparency and opens the links clicked in a dialog.
    /// </summary>
    public interface IBlurEffects
    {
        /// <summary>
        /// Blurs the window (true) or removes the blur (false).
        /// </summary>
        Task ToggleBlurAsync(bool blur);

        /// <summary>
        /// Transparency of the window; each dialog lowers it by 50.
        /// </summary>
        int Transparency { get; set; }

        /// <summary>
        /// Opens the link of a hyperlink clicked in a dialog.
        /// </summary>
        void RequestNavigateHandler(object sender, RequestNavigateEventArgs args);
    }
}
