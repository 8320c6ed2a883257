/*
 * This is the main WPF window of the server GUI. It holds the UPnP media server, the tiny server,
 * the shared SQLite handle and the flags and workers for its background tasks. The constructor
 * loads the XAML, takes the database singleton and registers the window as owner for the GuiBasics
 * dialogs. Other code reaches it through localizer and get() for texts, and through
 * OuterRefreshVideoList, which moves onto the UI thread to swap one grid row's archive and meta
 * data. Through IBlurEffects, dialogs blur the window and fade its content with a clamped 0–255
 * Transparency value.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net;
using System.Security;
using System.Security.Principal;
using System.ComponentModel;
using UPnP_MediaServer;
using System.Windows.Threading;
using System.Management;
using System.Windows.Interop;
using Microsoft.Win32;
using TinyServerLib;
using TORBENIX.GuiBasics;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Navigation;
using System.Diagnostics;
using System.Threading.Tasks;
using Utils;

namespace ServerGui
{
    public partial class MainWindow : Window, IBlurEffects
    {
        /// <summary>
        /// Public, so code outside the window can reach the media server through it.
        /// </summary>
        public UPnP_MediaServer.UPnP_MediaServer _upnpServer;

        private TinyServer tinyServer;
        /// <summary>
        /// Static, so every MainWindow object and static handler shares one value; it starts as
        /// false.
        /// </summary>
        private static bool textControlKeyPressed = false;

        /// <summary>
        /// Static slot for the window object, shared by all instances of the class.
        /// </summary>
        private static MainWindow instance;

        // horizontal movement of dropdown by left mouse btn
        private bool grPanelDropdown_mouseLeftBtnIsDown;
        /// <summary>
        /// Kept apart from the button-down flag, so a press can be told apart from a press that has
        /// turned into horizontal movement.
        /// </summary>
        private bool grPanelDropdown_horizontalHasStarted;
        /// <summary>
        /// Start and current pointer positions of the drag, as WPF Points in device-independent
        /// units.
        /// </summary>
        private Point grPanelDropdown_StartPoint;
        private Point grPanelDropdown_CurrPoint;
        /// <summary>
        /// Horizontal distances that the drag code measures against the start point.
        /// </summary>
        private double grPanelDropdown_diffToLeftShift;
        private double grPanelDropdown_diffToRightShift;
        private double grPanelDropdown_diffToZeroPointX;

        /// <summary>
        /// A DispatcherTimer raises Tick on the UI dispatcher thread, so its handler may touch
        /// controls directly.
        /// </summary>
        private DispatcherTimer airplayServerPortTimer;
        /// <summary>
        /// Paired with the airplay port timer above.
        /// </summary>
        private bool airplayServerPortTimer_dispatcherIsHolded;

        /// <summary>
        /// Also a DispatcherTimer, so initProgressCheckTimer_Tick can run on the UI thread when it
        /// is attached to this timer.
        /// </summary>
        private DispatcherTimer initProgressCheckTimer;

        /// <summary>
        /// Static, like the flag below it, so static members such as
        /// CurrentDomain_UnhandledException can read it without an instance.
        /// </summary>
        private static bool i_isClosing = false;
        private static bool i_setAllHiddenInDb_isRunning;
        /// <summary>
        /// Counter of shutdown checks, paired with the list of process names below.
        /// </summary>
        private int i_shutdownCheckLoops;
        private List<string> i_readyForShutdownProcessNames;
        private string DTEXT_IfYouWantToForceClosing;
        private bool dontCheckForChangedConnection;
        private bool dontSaveLvdRowSelection;

        private bool setAllHiddenIsStartingCalled;

        // guibackground threads

        #region BackgroundWorker Inits

        private readonly BackgroundWorker bw_checkForChangedConnection;
        private bool currentlyCheckingForChangedConnection;
        private bool birthdayNotificationRefreshIsRunning;
        private bool isUpdatingAvailable;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread; ProgressChanged and
        /// RunWorkerCompleted go back through the synchronization context of the thread that starts
        /// it, which is the dispatcher when it is started from the UI.
        /// </summary>
        private readonly BackgroundWorker bw_initCollectionsViewSourceFiltering;

        #endregion

        #region databasethread

        /// <summary>
        /// Static and set in the constructor from SqlInstance(), so each new MainWindow stores that
        /// call's result in this one shared slot.
        /// </summary>
        private static SQLiteDatabase _dbManager;
        private bool currentlyUsingTheMainDb;
        #endregion

        #region check for scheduled serverdb backups

        /// <summary>
        /// Running flag for the scheduled server database backup, which goes with
        /// bw_serverDb_BU_DTr below.
        /// </summary>
        private bool tmrIsRunning_BU_DTr;
        private readonly BackgroundWorker bw_serverDb_BU_DTr;
        private bool buttonBu_workerIsActive;

        #endregion

        #region RefreshBackgroundPlayerStatistics_ScheduleTime

        /// <summary>
        /// The underlying int values run 0 to 4 in the declared order, so comparing two members
        /// with &lt; or &gt; follows that order.
        /// </summary>
        enum channelEventBool : int
        {
            INITIALIZED,
            PASSED_SCHEDULED,
            PASSED_STREAMING,
            PASSED_OFFSET,
            COMPLETED
        };

        /// <summary>
        /// A static DateTime holds DateTime.MinValue until code assigns it.
        /// </summary>
        private static DateTime ForcedShutdownTime;
        private bool lastStopCycleTime_isSet;
        private readonly BackgroundWorker bw_backgroundPlayerStatistics;
        private bool bPlayerEventTimer_dispatcherIsHolded;
        private bool backgroundPlayerStatisticsIsRunning;

        #endregion

        #region background network thread

        private readonly BackgroundWorker bw_backgroundNetworkCheck;
        /// <summary>
        /// Also DateTime.MinValue until first set, and shared by all instances because it is
        /// static.
        /// </summary>
        private static DateTime lastNetworkCheckTime;
        private bool networkStateCheckCorrupted;

        #endregion

        public MainWindow()
        {
            // Loads the XAML and creates the named controls such as dgVideos; it runs before the
            // rest of the constructor.
            InitializeComponent();

            // Only the returned object is stored; creating or opening the database is
            // SqlInstance's job.
            _dbManager = SQLiteDatabase.SqlInstance();

            // the GuiBasics dialogs blur this window and take it as their owner
            Dialog.MainWindow = this;
        }

        public void OuterRefreshVideoListEntrysBecauseOfCovers(List<int> metaIdList)
        {
        }
        public void OuterRefreshVideoListEntry(int id)
        {
        }
        public void OuterRefreshVideoList(int id, Database.DboArchive archive, Database.DboMeta meta)
        {
            // Invoke runs the lambda on the window's UI thread and blocks the caller until it
            // ends, because dgVideos.Items may only be touched from that thread.
            Dispatcher.Invoke((Action)(() =>
            {
                // foreach casts each grid item to DboCollection, so an item of any other type
                // throws InvalidCastException.
                foreach (DboCollection dbo in this.dgVideos.Items)
                {
                    // Rows without an archive are skipped, and rows match on archive_id alone.
                    if (dbo.dboArchive != null && dbo.dboArchive.archive_id == id)
                    {
                        dbo.dboArchive = archive;
                        dbo.dboMeta = meta;
                        // Only the first match is updated: with rows holding archive ids 3, 7, 7
                        // and id 7, only the second row gets the new archive and meta.
                        break;
                    }
                }
                // The rows' plain properties raise no change notification, so the view is rebuilt
                // here; this runs even when no row matched.
                this.dgVideos.Items.Refresh();
            }));
        }
        
        public void OuterRefreshVideoList(bool alsoWhenBirthdaysTabIsShown)
        { 
        }
        /// <summary>
        /// The signature matches WPF's HwndSourceHook; it returns zero and leaves handled as it
        /// came, so messages go on to default handling.
        /// </summary>
        private nint messageHandle(nint hwnd, int msg, nint wParam, nint lParam, ref bool handled)
        {
          return IntPtr.Zero;
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {            
        }
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }
        private void OnLoaded(object sender, EventArgs e)
        {          
        }
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }
        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }
        private void Window_Drop(object sender, DragEventArgs e)
        {
        }
        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
        }

        private void BtnCliVideoArchive_addNewFolderToWatch_Click(object sender, RoutedEventArgs e)
        {
        }
        private void BtnCliVideoArchive_addNewFolderToIgnore_Click(object sender, RoutedEventArgs e)
        {
        }
        private void btnDeleteSrc_Click(object sender, RoutedEventArgs e)
        {
        }
        List<string> StockSrcLblContent(object sender)
        {
            return null;
        }
        private void btnShutdown_Click(object sender, MouseButtonEventArgs e)
        {
        }
        private void btnSettingsInitInfoWriting(string val1, string which1, string which2)
        {
        }
        private void TBDVRShutdownCountdown_Loaded(object sender, RoutedEventArgs e)
        {            
        }
        private void GetThreadCount()
        {
        }
        private void AddNetworkDevice(string name, string mac, IPAddress ip)
        {
        }
        private void btnSearchResetDates()
        {
        }
        private void btnCliKeepFilesUntilPerAfter_Checked(object sender, RoutedEventArgs e)
        {            
        }
        private void SearchBtn_TextChanged(object sender, RoutedEventArgs e)
        {            
        }

        private bool IsPlayerResultEmpty(List<FilesAnalyser.FileObj> vidList)
        {
            return false;
        }

        private void PreventSleep()
        {
        }
        public void DisableAllContents()
        {            
        }
        public void EnableAllContents()
        {         
        }        
        private void btnCancelOverallActions_Click()
        {            
        }
        private void btnCliUpdateVidDb_ButtonClick(object sender, RoutedEventArgs e)
        {            
        }
        private void gr_PanelDropdown_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void gr_PanelDropdown_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnRefreshBirthdayList_Click(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btnCliShutdownCpu_ButtonClick(object sender, RoutedEventArgs e)
        {            
        }
        public void CheckForChangeGuiStatesOnVidListEmpty()
        {            
        }
        public void HideFeatureList()
        {
        }

        private void initProgressCheckTimer_Tick(object sender, EventArgs e)
        {
        }
        private void btn_MenuItem_Checked_iPadChannel(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btn_MenuItem_Checked_linuxChannel(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btn_MenuItem_Checked_linuxChannel_ShowPopularSites(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btn_MenuItem_Checked_androidChannel(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btn_MenuItem_Checked_raspbmcChannel(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btn_MenuItem_Checked_SonyChannel(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btn_MenuItem_Checked_XboxChannel(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btn_MenuItem_Checked_channelPlayMovie_OpenStorageFolder(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btn_MenuItem_Checked_channelPlayMovie_OpenBlacklistFiles(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btn_MenuItem_Checked_channelPlayMovie_ChooseAirPlayChannel(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btn_MenuItem_Checked_channelPlayMovie_ChooseAiplayAlternative_APackets_V1(object sender, MouseButtonEventArgs e)
        {            
        }
        private void backgroundPlayerEventTrigger_Bandwidth(object sender, EventArgs e)
        {         
        }
        private void btnFileConnectBackgroundPlayerStats_Click(object sender, MouseButtonEventArgs e)
        {            
        }
        private void btnOpenBasePath_Click(object sender, MouseButtonEventArgs e)
        {            
        }
        private void videoListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {            
        }
        private void ListBoxChannels_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        private void ListBoxOtherSettings_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {            
        }
        private void btnImport_Click(object sender, RoutedEventArgs e)
        {           
        }
        public void AddImportSrc(List<string> val)
        {            
        }
        private List<ImportPathObj> GetImportSrc()
        {

            return null;
        }
        private void setImportSrc(List<ImportPathObj> obj)
        {            
        }
        private void btn_export(object sender, EventArgs e)
        {           
        }

        private void lvDataBinding_ShowVideoList(bool refreshListBindings)
        {
        }
                                                      
        private void lvDataBinding_ShowVideoSearchList(
                    DboCollection firstlightingInWhereCondition,
                    DboCollection firstlightingInFromCondition,
                    bool refreshSearchWhere = false)
        {            
        }
        private void BtnSrcFolder_Click(object sender, RoutedEventArgs e)
        {            
        }
        private void UserControlTxtBox_textChanged(object sender, RoutedEventArgs e)
        {           
        }
        static MainWindow()
        {
          
        }
        public static MainWindow GetInstance()
        {
            return null;
        }

        #region the main window as the feature panels reach it (WndMain.localizer, DVRprovider.ownerWindow)

        /// <summary>
        /// Static readonly fixes the reference to one shared dictionary; keys are matched with the
        /// default case-sensitive string comparer.
        /// </summary>
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "menuFileOpen", "Open playlist" },
            { "plFilterPlaylist", "Playlist" },
            { "snapshotPlaylistTypesBackup", "Open snapshot" },
            { "plFilterSnapshotPlaylist", "Snapshot (*.ms)|*.ms" },
            { "rescanLstNoMS", "No recordings found." },
            { "searchMovieNoHitsTitle", "No hits" }
        };

        public static MainWindow localizer
        {
            // Returns the application's main window only if it is a MainWindow, else null; it
            // throws NullReferenceException when there is no current WPF Application.
            get { return Application.Current.MainWindow as MainWindow; }
        }

        /// <summary>
        /// The SQL (the IN part) of the recordings that the active filter selects.
        /// </summary>
        public string sqlGetFilterActivity;

        /// <summary>
        /// The number of recordings that the last filter query found.
        /// </summary>
        public int lastDlgRecordsFoundQry;

        /// <summary>
        /// The text of the key; the key itself where there is none.
        /// </summary>
        public string get(string key)
        {
            string text;
            // For example, get("rescanLstNoMS") gives "No recordings found.", while an unknown key
            // such as "abc" comes back as "abc"; a null key makes the dictionary throw
            // ArgumentNullException.
            return texts.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>
        /// Brings the main window to the front once the feature list holds recordings to work on.
        /// </summary>
        public void activateManipulationNeeded()
        {
            // Window.Activate returns false when the window could not be brought to the
            // foreground; that result is not checked here.
            Activate();
        }

        #endregion

        #region menu

        /// <summary>
        /// The person editor; its ShowDialog saves the person when it is confirmed.
        /// </summary>
        private void MenuPersons_Click(object sender, RoutedEventArgs e)
        {
            WndPerson wnd = new WndPerson();
            // The list is loaded before ShowDialog, because ShowDialog blocks in its own modal
            // loop until the editor closes.
            wnd.loadPersonList();
            // No Owner is set here, unlike the archive type window below.
            wnd.ShowDialog();
        }

        private void MenuArchiveType_Click(object sender, RoutedEventArgs e)
        {
            // With Owner set to this window, the dialog stays above it and is minimized and closed
            // along with it.
            new AddArchiveWnd() { Owner = this }.ShowDialog();
        }

        #endregion


        private void buttonUpQueue_Click(object sender, RoutedEventArgs e)
        {
            
        }
        private void buttonDownQueue_Click(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Paired with EnableListSelectionEvents below; calls are meant to come in that order
        /// around list changes.
        /// </summary>
        public void DisableListSelectionEvents()
        {
        }
        private void EnableListSelectionEvents_withExecutingSelectionChanged1()
        {
        }
        public void EnableListSelectionEvents()
        {
        }

        private void listBox_ScrollChanged(ListBox listBox)
        {
        }
        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
        }
        protected bool IsUserVisible(FrameworkElement element, FrameworkElement container)
        {
            return false;
        }
            
        #region settings dropdown

        /// <summary>
        /// Read publicly; SetSearchWhere and SetSearchWhereBySearchPage are the public ways to
        /// change it, because the setter is private.
        /// </summary>
        public string searchWhere
        {
            get { return null; }
            private set { }
        }
        public void SetSearchWhere(string where)
        {
        }
        public void SetSearchWhereBySearchPage()
        {
        }               
                
        private void ListBoxChannels_Loaded(object sender, RoutedEventArgs e)
        {
        }
        private void ListBoxOtherSettings_Loaded(object sender, RoutedEventArgs e)
        {
        }
        private void LatestList_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
        }
        private void checkTermsOfUseStatus()
        {
            
        }
        private void getCommandLineArgs()
        {
            
        }
        private void cliFwAuto_workDoneWork_buSrvDBOnStop(object sender, EventArgs e)
        {            
        }        
        private void CliVideoArchive_CheckStateChangedEvent(object sender, EventArgs e)
        {
        }
        private void BtnCliVideoArchive_ButtonClick(object sender, RoutedEventArgs e)
        {        
        }
        private void BtnCliVideoArchive_clearIgnoreList_Click(object sender, RoutedEventArgs e)
        {            
        }
        private void BtnCliVideoArchive_clearWatchList_Click(object sender, RoutedEventArgs e)
        {
        } 
        private void AvChgProviderDBBackupCycleDays_ValueChangedEvent(object sender, EventArgs e)
        {           
        }
        #endregion

        private void gr_PanelDropdown_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
        private void ListBoxChannels_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
        private void ListBoxOtherSettings_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
        private void TBDVRShutdownCountdown_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
        private void ProgressBar_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
        private void ContentControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
        private void LatestList_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void PreventServiceStopping()
        {            
        }


        // extra plugins
        private void btnXboxDvrPluginVersion_MouseDown(object sender, MouseButtonEventArgs e)
        {            
        }             

        private void BtnFirewallAutoSetState_Click(object sender, RoutedEventArgs e)
        {            
        }
        
        private void BtnFirewallToggleFirewallRules_Click(object sender, RoutedEventArgs e)
        {            
        }  

        private void ButtonTryBcDriversInstallation_Click(object sender, RoutedEventArgs e)
        {            
        } 

        private void ShowVideoMetaInformation()
        {            
        }

        private void StartAirplayServerPortTimer()
        {
        }
        private void StartInitProgressCheckTimer()
        {
        }
        private void CheckForChangedConnection()
        {
        }
        private void RefreshBirthdayNotifications()
        {
        }
        private void CheckForUpdates()
        {
        }
        private void CheckFirewallRuleGroups()
        {
        }
        private void InitCollectionsViewSourceFiltering()
        {
        }
        private void StartServerDbBackupWorker()
        {
        }
        private void RefreshBackgroundPlayerStatistics()
        {
        }
        private void CheckNetworkState()
        {
        }
        private void SetAllHiddenInDb()
        {
        }
        private void ShutdownWhenReady()
        {
        }
        private void InitUpnpServer()
        {
        }
        private void InitTinyServer()
        {
        }

        private void ShowReadyForShutdownInfo(bool isReady, string text, List<string> processNames)
        {
        }
        private void SetShutdownCountdown(DateTime shutdownTime, string text)
        {
        }

        private void bw_checkForChangedConnection_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        private void bw_initCollectionsViewSourceFiltering_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        private void bw_initCollectionsViewSourceFiltering_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        private void bw_initCollectionsViewSourceFiltering_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        private void bw_serverDb_BU_DTr_DoWork(object sender, DoWorkEventArgs e)
        {            
        }
        private void bw_serverDb_BU_DTr_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        private void bw_serverDb_BU_DTr_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        private void bw_setAllHiddenInDb_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        private void bw_backgroundPlayerStatistics_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        private void bw_backgroundNetworkCheck_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        #region IBlurEffects

        /// <summary>
        /// 255 is the top of a byte alpha range and means full opacity.
        /// </summary>
        private const int FullTransparency = 255;
        /// <summary>
        /// Starts at full transparency, so the content is fully visible until a dialog lowers it.
        /// </summary>
        private int transparency = FullTransparency;

        /// <summary>
        /// 255 shows the content fully; each open GuiBasics dialog lowers it by 50, and removing
        /// the blur restores it.
        /// </summary>
        public int Transparency
        {
            get { return transparency; }
            set
            {
                // Clamps to 0–255: 300 becomes 255, -20 becomes 0, and 205 stays 205.
                transparency = Math.Max(0, Math.Min(FullTransparency, value));
                // If Content is null or not a UIElement, only the number is stored and nothing on
                // screen changes.
                if (Content is UIElement content)
                    content.Opacity = (double)transparency / FullTransparency;
            }
        }

        public Task ToggleBlurAsync(bool blur)
        {
            // Each blur sets a new BlurEffect on the whole window; null removes any effect.
            Effect = blur ? new BlurEffect() : null;
            // Only unblurring resets transparency, so a blur keeps whatever value the dialogs set,
            // and removing it brings the content back to full opacity.
            if (!blur)
                Transparency = FullTransparency;
            // All the work is done before returning, so the task is already complete and awaiting
            // it never waits.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Opens a link clicked in a GuiBasics dialog in the default browser.
        /// </summary>
        public void RequestNavigateHandler(object sender, RequestNavigateEventArgs args)
        {
            // AbsoluteUri gives the full escaped URI text, which is handed to the operating system
            // to open.
            Process.Start(args.Uri.AbsoluteUri);
            // Marking the event handled keeps the Hyperlink from also trying to navigate on its
            // own.
            args.Handled = true;
        }

        #endregion

        /// <summary>
        /// Nested inside MainWindow, so code outside reaches it as
        /// MainWindow.VisualTreeHelperExtensions.
        /// </summary>
        public static class VisualTreeHelperExtensions
        {
            /// <summary>
            /// T must be a DependencyObject, the base of the elements in the WPF visual tree.
            /// </summary>
            public static T FindAncestor<T>(object current) where T : DependencyObject
            {
                return null;
            }
        }

        /// <summary>
        /// Row type of dgVideos, pairing one archive with its meta data; OuterRefreshVideoList
        /// replaces both together. As a UIElement, each instance belongs to the thread that creates
        /// it.
        /// </summary>
        public class DboCollection : UIElement
        {
            /// <summary>
            /// As a field and not a property, it cannot be the path of a WPF data binding, unlike
            /// the two properties below.
            /// </summary>
            public string orderName;

            /// <summary>
            /// Null for rows with no archive, which OuterRefreshVideoList then skips.
            /// </summary>
            public Database.DboArchive dboArchive { get; set; }

            public Database.DboMeta dboMeta { get; set; }

            public DboCollection()
            {
            }
        }

    }
}
