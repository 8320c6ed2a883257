namespace Utils
{
  using System;
  using System.Management;

  /// <summary>
  /// Raises the handler for volume arrival (EventType 2) and removal (EventType 3).
  /// </summary>
  public class VolumeChangedDetection
  {
    /// <summary>
    /// Static field, so a second instance stops and replaces the first watcher, and Stop affects
    /// only the latest.
    /// </summary>
    static private ManagementEventWatcher DriveWatcher;

    /// <summary>
    /// Constructor for Devices changed detection
    /// </summary>
    /// <param name="watcher_EventArrived">the EventHandler for the ManagementEventWatcher</param>
    public VolumeChangedDetection(EventArrivedEventHandler watcher_EventArrived)
    {
      WqlEventQuery q;
      var scope = new ManagementScope(@"root\CIMV2");
      // HINT: get detailed infos about drives: 'http://msdn.microsoft.com/en-us/library/cc136419(v=vs.85).aspx'
      q = new WqlEventQuery("SELECT * FROM Win32_VolumeChangeEvent WHERE EventType = 2 OR EventType = 3");

      if (DriveWatcher != null)
        StopVolumeChangedDetection();
      DriveWatcher = new ManagementEventWatcher(scope, q);

      DriveWatcher.EventArrived += new EventArrivedEventHandler(watcher_EventArrived);

      DriveWatcher.Start();
    }

    /// <summary>
    /// Stops the watcher
    /// </summary>
    public static void StopVolumeChangedDetection()
    {
      DriveWatcher.Stop();
      DriveWatcher.Dispose();
    }
  }

  /// <summary>
  /// Polls every second for Win32_DiskDrive creation or deletion; the handler runs on a WMI thread,
  /// not the UI thread.
  /// </summary>
  public class DrivesChangedDetection
  {
    static private ManagementEventWatcher DriveWatcher;

    /// <summary>
    /// Constructor for Devices changed detection
    /// </summary>
    /// <param name="watcher_EventArrived">the EventHandler for the ManagementEventWatcher</param>
    public DrivesChangedDetection(EventArrivedEventHandler watcher_EventArrived)
    {
      WqlEventQuery q;
      var scope = new ManagementScope(@"root\CIMV2");
      // HINT: get detailed infos about drives: 'http://msdn.microsoft.com/en-us/library/cc136419(v=vs.85).aspx'
      q = new WqlEventQuery("SELECT * FROM __InstanceOperationEvent WITHIN 1 WHERE ((__CLASS = '__InstanceCreationEvent' OR __CLASS = '__InstanceDeletionEvent') AND TargetInstance ISA 'Win32_DiskDrive')");

      if (DriveWatcher != null)
        StopDrivesChangedDetection();
      DriveWatcher = new ManagementEventWatcher(scope, q);

      DriveWatcher.EventArrived += new EventArrivedEventHandler(watcher_EventArrived);

      DriveWatcher.Start();
    }

    /// <summary>
    /// Stops the watcher
    /// </summary>
    public static void StopDrivesChangedDetection()
    {
      // Throws if no instance was ever constructed, because DriveWatcher is still null.
      DriveWatcher.Stop();
      DriveWatcher.Dispose();
    }
  }
}
