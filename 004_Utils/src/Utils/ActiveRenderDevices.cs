/*
 * Keeps a process-wide list of UserWatch entries, each recording a user, an archive id, a device,
 * whether that device renders, and when the entry was added. Both the list and LockWatchList are
 * public static fields. List<T> does no locking of its own, so LockWatchList is the object to hold
 * around each read or change of the list.
 */
namespace Utils
{
  using System;
  using System.Collections.Generic;
  using log4net;
  using System.Management;

  public static class ActiveRenderDevices
  {
    public static object LockWatchList = new object();
    public static List<UserWatch> userWatchList = new List<UserWatch>();
  }

  /// <summary>
  /// The constructor fixes every value and the properties only read them back, so changing an entry
  /// means replacing it in the list.
  /// </summary>
  public class UserWatch
  {
    private DateTime _addDateTime;
    private int _user_id;
    private string _user_name;
    private int _archive_id;
    private string _device;
    private bool _isRenderDevice;

    public DateTime addDateTime { get { return _addDateTime; } }
    public int user_id { get { return _user_id; } }
    public string user_name { get { return _user_name; } }
    public int archive_id { get { return _archive_id; } }
    public string device { get { return _device; } }
    public bool isRenderDevice { get { return _isRenderDevice; } }

    public UserWatch(int userId, string userName, int archiveId, string deviceMac, bool isRenderDev, DateTime addingDateTime)
    {
      _addDateTime = addingDateTime;
      _user_id = userId;
      _user_name = userName;
      _archive_id = archiveId;
      _device = deviceMac;
      _isRenderDevice = isRenderDev;
    }
  }
}
