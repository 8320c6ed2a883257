namespace Utils
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Runtime.InteropServices;
  using System.Text;

  /// <summary>
  /// Network drives seen since the last drive scan: drive letter to UNC path.
  /// </summary>
  public static class NetDriveCache
  {
    public static Dictionary<string, string> cachedDrives = new Dictionary<string, string>();
  }

  /// <summary>
  /// Collects key/value pairs of a scan and writes them to the debug log.
  /// </summary>
  public static class DisplayResults
  {
    private static readonly StringBuilder values = new StringBuilder();

    public static void AddValue(string key, string value)
    {
      lock (values)
        values.Append(key).Append(" = ").Append(value).Append("; ");
    }

    public static void Write()
    {
      lock (values)
      {
        Log.LogEvent("DriveInfo", Log.Level.Debug2, values.ToString());
        values.Clear();
      }
    }
  }

  /// <summary>
  /// Classifies paths and the drives they lie on; only the first character names the drive.
  /// </summary>
  public static class FileIO
  {
    /// <summary>
    /// Extended-length paths (\\?\...) start like UNC paths but name local objects.
    /// </summary>
    public static bool IsExtensionPath(string path)
    {
      return path.StartsWith(@"\\?\");
    }

    /// <summary>
    /// A local Windows path of at least minLength characters: a drive letter, then ":" if longer.
    /// </summary>
    public static bool IsDriveLetterPath(string path, int minLength)
    {
      return path.Length >= System.Math.Max(minLength, 1) && char.IsLetter(path[0]) && (path.Length == 1 || path[1] == ':');
    }

    public static bool IsFixedDrive(string path)
    {
      return GetDriveType(path) == DriveType.Fixed;
    }

    public static bool IsRemovableDrive(string path)
    {
      return GetDriveType(path) == DriveType.Removable;
    }

    /// <summary>
    /// Floppy drives are the removable drives A: and B:.
    /// </summary>
    public static bool IsFloppyDrive(string path)
    {
      return IsRemovableDrive(path) && "AB".IndexOf(char.ToUpper(path[0])) >= 0;
    }

    private static DriveType GetDriveType(string path)
    {
      if (path.Length == 0 || !char.IsLetter(path[0]))
        return DriveType.Unknown;
      return new System.IO.DriveInfo(path.Substring(0, 1)).DriveType;
    }
  }

  /// <summary>
  /// kernel32 file attributes, together with the serial number of the volume the path lies on.
  /// </summary>
  public static class Interop
  {
    public struct VOLUME_SERIAL
    {
      public uint volumeid;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WIN32_FILE_ATTRIBUTE_DATA
    {
      public uint dwFileAttributes;
      public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
      public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
      public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
      public uint nFileSizeHigh;
      public uint nFileSizeLow;
      /// <summary>
      /// Not part of the kernel32 structure; filled from GetVolumeInformation.
      /// </summary>
      public VOLUME_SERIAL vol_serial;
    }

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetFileAttributesExW")]
    private static extern bool GetFileAttributesExW(string lpFileName, int fInfoLevelId, out WIN32_FILE_ATTRIBUTE_DATA lpFileInformation);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetVolumeInformationW")]
    private static extern bool GetVolumeInformationW(string lpRootPathName, StringBuilder lpVolumeNameBuffer, uint nVolumeNameSize, out uint lpVolumeSerialNumber, out uint lpMaximumComponentLength, out uint lpFileSystemFlags, StringBuilder lpFileSystemNameBuffer, uint nFileSystemNameSize);

    /// <summary>
    /// fInfoLevelId 0 is GetFileExInfoStandard.
    /// </summary>
    public static bool GetFileAttributesEx(string lpFileName, int fInfoLevelId, out WIN32_FILE_ATTRIBUTE_DATA lpFileInformation)
    {
      bool result = GetFileAttributesExW(lpFileName, fInfoLevelId, out lpFileInformation);
      uint maximumComponentLength, fileSystemFlags;
      GetVolumeInformationW(lpFileName, null, 0, out lpFileInformation.vol_serial.volumeid, out maximumComponentLength, out fileSystemFlags, null, 0);
      return result;
    }
  }
}
