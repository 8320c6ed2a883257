/*
 * Walks WMI objects, starting from a Win32_LogicalShareAccess query, through to their partitions
 * and logical disks, and flattens what it finds into DriveInfoObj records with letter, serials,
 * model, size and volume name. GetAllDrivesInfo runs that scan and keeps the result in a static
 * list. A busy flag and a lock ensure only one scan runs at a time, and other callers get the
 * current list. GetDriveInfo looks up one path in that list, or queries the volume directly when
 * given a bare volume. GetPropertyList turns a WMI object into a string dictionary. For a logical
 * disk without a serial, it calls back into GetDriveInfo through a one-entry, ten-second cache.
 */
namespace Utils
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;
  using System.Text;
  using System.IO;
  using System.Management;
  using System.ComponentModel;
  using log4net;

  /// <summary>
  /// Plain record of strings as WMI reported them. tmpLetter is compared with the first two
  /// characters of a path, e.g. D:.
  /// </summary>
  public class DriveInfoObj
  {
    public string physical_signature;
    public string physical_serial;
    public string logical_volSerial;
    public string volumeName;
    public string size;
    public string model;
    public string serial;
    public string tmpLetter;
    public bool isNetDrive = false;

    /// <summary>
    /// Depends only on physical_serial: 17 * 23 = 391 plus that string's hash, so a null serial
    /// always gives 391.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked // Overflow is fine, just wrap
      {
        int hash = 17;
        hash = hash * 23 + (physical_serial == null ? 0 : physical_serial.GetHashCode());
        return hash;
      }
    }
  }

  public class DriveInfo
  {
    private const int LocalDiskType = 3;

    /// <summary>
    /// Holds the last scan's result, or the list being filled while a scan runs; null until the
    /// first scan. Each scan builds a new list, so a list handed out before a scan keeps its old
    /// content.
    /// </summary>
    private static List<DriveInfoObj> driveInfo_internal;

    /// <summary>
    /// True while a scan runs. It is set under scanLock and cleared without the lock when the scan
    /// returns.
    /// </summary>
    private static bool driveInfo_internal_busy;
    private static readonly object scanLock = new object();
    /// <summary>
    /// Scratch tree for one scan: for each disk object, its partitions and their logical disks.
    /// </summary>
    private static List<DriveInfo.WqlData> wqlCollectionList;
    private static DateTime CachedTime_LastCheckForDriveAdd = DateTime.MinValue;

    /// <summary>
    /// diskToPartitions[0] is special: its logicalList holds the disk object itself, and its
    /// partition field holds the last partition found. Each later entry holds one partition
    /// followed by that partition's logical disks.
    /// </summary>
    private class WqlData
    {
      public ManagementObject diskObj;
      public List<DriveInfo.DiskToPartition> diskToPartitions;

      public WqlData()
      {
        diskToPartitions = new List<DriveInfo.DiskToPartition>();
      }
    }

    private class DiskToPartition
    {
      public ManagementObject partition;
      public List<ManagementBaseObject> logicalList;

      public DiskToPartition()
      {
        logicalList = new List<ManagementBaseObject>();
      }
    }

    #region GetVolumeInformation
    // API for Volume Information
    [DllImport("kernel32.dll")]
    private static extern long GetVolumeInformation(
      string PathName,
      StringBuilder VolumeNameBuffer,
      uint VolumeNameSize,
      ref uint lpdwSerialNumber,
      ref uint lpMaximumComponentLength,
      ref uint lpFileSystemFlags,
      StringBuilder lpFileSystemNameBuffer,
      uint nFileSystemNameSize);
    #endregion

    /// <summary>
    /// With forceRescan false the current list is returned. With true a new WMI scan runs, unless
    /// one is already running, in which case the current list comes back at once.
    /// </summary>
    public static List<DriveInfoObj> GetAllDrivesInfo(bool forceRescan)
    {
      // use driveAddDetection
      if (!DriveInfo.driveInfo_internal_busy && DriveInfo.driveInfo_internal == null)
      {
        // When nothing has been scanned and no scan is running, this waits four seconds. If there
        // is still no result, it forces a scan, so the first caller triggers one instead of
        // getting an empty list.
        System.Threading.Thread.Sleep(new TimeSpan(0, 0, 4));
      }

      if (!DriveInfo.driveInfo_internal_busy && DriveInfo.driveInfo_internal == null)
      {
        forceRescan = true;
      }

      // The busy flag is tested and set under one lock, so that only one caller scans.
      lock (DriveInfo.scanLock)
      {
        // The empty list returned here is new on every call and is not stored.
        if (!forceRescan || DriveInfo.driveInfo_internal_busy)
          return DriveInfo.driveInfo_internal == null ? new List<DriveInfoObj>() : DriveInfo.driveInfo_internal;

        // Until the flag is cleared, GetAllDrivesInfo calls made from inside the scan, through
        // GetVolumeSerialNumber and GetDriveInfo, return the list being built instead of starting
        // a nested scan.
        DriveInfo.driveInfo_internal_busy = true;
      }

      // if forcing a rescan, clear net drives cache
      NetDriveCache.cachedDrives.Clear();

      DriveInfo.wqlCollectionList = new List<DriveInfo.WqlData>();

      // get shares
      foreach (ManagementObject wqlObj1 in new ManagementObjectSearcher(new ManagementScope(@"root\DIRECTORY\LDAP"), new ObjectQuery(@"SELECT * FROM Win32_LogicalShareAccess")).Get())
      {
        // Each share entry starts its own WqlData. The object named by its Element path serves as
        // both the disk object and the first logical entry. An entry whose object cannot be opened
        // is dropped.
        DriveInfo.WqlData wqlData = new WqlData();
        DriveInfo.DiskToPartition diskToPartition = new DriveInfo.DiskToPartition();
        try
        {
          ManagementObject wqlObj2 = new ManagementObject(new ManagementScope(@"\\.\root\directory\LDAP"), new ManagementPath((string)wqlObj1.Properties["Element"].Value), new ObjectGetOptions());
          wqlData.diskObj = wqlObj2;
          diskToPartition.logicalList.Add(wqlObj2);
          wqlData.diskToPartitions.Add(diskToPartition);
          wqlCollectionList.Add(wqlData);
        }
        catch
        {
        }
      }
      // remove double entrys
      for (int i = 0; i < DriveInfo.wqlCollectionList.Count; ++i)
      {
        // Pairs with the same DriveIndex are merged into the earlier entry and the later one is
        // removed; --j keeps j on the element that moved into that slot. For example, indexes 0,
        // 1, 0 leave two entries, the first holding both logical lists. A pair whose DriveIndex
        // cannot be read is left as it is.
        for (int j = i + 1; j < DriveInfo.wqlCollectionList.Count; ++j)
        {
          try
          {
            DriveInfo.WqlData wqlData1 = DriveInfo.wqlCollectionList[i];
            DriveInfo.WqlData wqlData2 = DriveInfo.wqlCollectionList[j];
            if ((uint)wqlData1.diskObj.Properties["DriveIndex"].Value == (uint)wqlData2.diskObj.Properties["DriveIndex"].Value)
            {
              DriveInfo.DiskToPartition diskToPartition1 = wqlData1.diskToPartitions[0];
              DriveInfo.DiskToPartition diskToPartition2 = wqlData2.diskToPartitions[0];
              foreach (ManagementBaseObject managementBaseObject in diskToPartition2.logicalList)
                diskToPartition1.logicalList.Add(managementBaseObject);
              DriveInfo.wqlCollectionList.RemoveAt(j);
              --j;
            }
          }
          catch
          {
          }
        }
      }
      foreach (DriveInfo.WqlData wqlData in DriveInfo.wqlCollectionList)
      {
        DriveInfo.DiskToPartition firstEntry = wqlData.diskToPartitions[0];
        // Backslashes in the object path are doubled because a WQL string literal treats backslash
        // as an escape.
        foreach (ManagementBaseObject diskToPartitionLink in new ManagementObjectSearcher(new ManagementScope(@"root\CIMV2"), new ObjectQuery("SELECT * FROM Win32_DiskDriveToDiskPartition WHERE Antecedent = '" + wqlData.diskObj.Path.Path.Replace("\\", "\\\\") + "'")).Get())
        {
          try
          {
            ManagementObject partitionObj = new ManagementObject(new ManagementScope(@"\\.\root\directory\LDAP"), new ManagementPath((string)diskToPartitionLink.Properties["Dependent"].Value), new ObjectGetOptions());
            // Each partition found overwrites firstEntry.partition, so only the last one stays
            // there; every partition also gets its own DiskToPartition entry.
            firstEntry.partition = partitionObj;
            DriveInfo.DiskToPartition diskToPartition = new DriveInfo.DiskToPartition();
            diskToPartition.logicalList.Add(partitionObj);
            wqlData.diskToPartitions.Add(diskToPartition);
            // Logical disks on this partition. One that cannot be opened is skipped without
            // dropping the partition.
            foreach (ManagementBaseObject logicalToPartitionLink in new ManagementObjectSearcher(new ManagementScope(@"root\CIMV2"), new ObjectQuery("SELECT * FROM Win32_LogicalDiskToPartition WHERE Antecedent = '" + partitionObj.Path.Path.Replace("\\", "\\\\") + "'")).Get())
            {
              try
              {
                ManagementObject logicalDiskObj = new ManagementObject(new ManagementScope(@"\\.\root\directory\LDAP"), new ManagementPath((string)logicalToPartitionLink.Properties["Dependent"].Value), new ObjectGetOptions());
                diskToPartition.logicalList.Add(logicalDiskObj);
              }
              catch
              {
              }
            }
          }
          catch
          {
          }
        }
      }
      // From here on, the static list is the new one and is filled in place, so a non-forced call
      // during the scan sees it partly built.
      DriveInfo.driveInfo_internal = new List<DriveInfoObj>();
      DriveInfoObj drive;
      foreach (DriveInfo.WqlData wqlData in DriveInfo.wqlCollectionList)
      {
        drive = new DriveInfoObj();
        try
        {
          ManagementObject diskObj = wqlData.diskObj;
          // Only the first entry is read: its partition, which is the last one found, and the
          // first object in its logical list.
          DriveInfo.DiskToPartition diskToPartition = wqlData.diskToPartitions[0];
          ManagementObject partition = diskToPartition.partition;
          ManagementBaseObject logicalDiskObj = diskToPartition.logicalList[0];
          // 0, 1 and 2 select the disk, partition and logical-disk key sets in GetPropertyList.
          Dictionary<string, string> diskPropDict = DriveInfo.GetPropertyList(diskObj, 0);
          Dictionary<string, string> partitionDict = null;
          if (partition != null)
            partitionDict = DriveInfo.GetPropertyList(partition, 1);
          Dictionary<string, string> logicalDiskDict = DriveInfo.GetPropertyList(logicalDiskObj, 2);
          // The record is added when the loop reaches the DriveLetter key; the other keys only go
          // to DisplayResults.
          foreach (KeyValuePair<string, string> keyValuePair in logicalDiskDict)
          {
            if (keyValuePair.Key != "DriveLetter")
            {
              DisplayResults.AddValue(keyValuePair.Key, keyValuePair.Value);
              DisplayResults.Write();
              DisplayResults.AddValue(keyValuePair.Key, keyValuePair.Value);
              DisplayResults.Write();
            }
            else
            {
              DisplayResults.AddValue(keyValuePair.Key, keyValuePair.Value);
              DisplayResults.Write();
              DisplayResults.AddValue(keyValuePair.Key, keyValuePair.Value);
              DisplayResults.Write();
              if (DriveInfo.driveInfo_internal == null)
                DriveInfo.driveInfo_internal = new List<DriveInfoObj>();
            }
            if (keyValuePair.Key == "DriveLetter")
            {
              // A DriveLetter entry with a null value ends the whole scan here. The drives added
              // so far are returned and the remaining disks are not examined.
              if (keyValuePair.Value == null)
              {
                DriveInfo.driveInfo_internal_busy = false;
                return DriveInfo.driveInfo_internal;
              }

              // Only DriveType 3 and 4, the Win32 codes for local and network disks, are kept, so
              // removable and optical drives are left out.
              if (logicalDiskDict["DriveType"] == "4" || logicalDiskDict["DriveType"] == "3") // show network drives
              {
                // A missing key throws KeyNotFoundException and stops filling the record, but the
                // record is still added with the fields set so far. For example, a disk without
                // SerialNumber leaves physical_serial, serial, size, tmpLetter and volumeName
                // null.
                try
                {
                  if (logicalDiskDict["DriveType"] == "4")
                  {
                    drive.isNetDrive = true;
                  }
                  else
                  {
                    // Only local disks get logical_volSerial; for network drives it stays null.
                    drive.logical_volSerial = logicalDiskDict["VolumeSerialNumber"];
                  }
                  drive.model = diskPropDict["Model"];
                  drive.physical_signature = diskPropDict["Signature"];
                  drive.physical_serial = diskPropDict["SerialNumber"];
                  // partitionDict is null when no partition was found, and a partition may have no
                  // serial number: serial then stays null.
                  partitionDict?.TryGetValue("SerialNumber", out drive.serial);
                  drive.size = logicalDiskDict["Size"];
                  drive.model = diskPropDict["Model"];
                  partitionDict?.TryGetValue("SerialNumber", out drive.serial);
                  drive.tmpLetter = logicalDiskDict["DriveLetter"];
                  drive.volumeName = logicalDiskDict["VolumeName"];
                }
                catch
                {
                }
                DriveInfo.driveInfo_internal.Add(drive);
              }
            }
          }
        }
        catch
        {
        }
      }
      DriveInfo.driveInfo_internal_busy = false;
      return DriveInfo.driveInfo_internal;
    }

    /// <summary>
    /// Accepts a drive path such as D:\Movies, a bare volume, or a path starting with \\. A \\ path
    /// that is not an extension path gets an empty record without any scan.
    /// </summary>
    public static DriveInfoObj GetDriveInfo(string volume)
    {
      // if UNC return empty driveInfo
      if (!Utils.FileIO.IsExtensionPath(volume) && volume.StartsWith(@"\\"))
      {
        return new DriveInfoObj();
      }

      // Non-forced, so this uses the cached list, or the list being built when the call comes from
      // inside a scan.
      List<DriveInfoObj> allDrivesInfo = DriveInfo.GetAllDrivesInfo(false);
      DriveInfoObj result;
      string driveRoot;

      if (!Utils.FileIO.IsExtensionPath(volume)
        && (!volume.StartsWith(@"\\") || volume.Contains(@"\\?\"))
        && Utils.FileIO.IsDriveLetterPath(volume, 1))
      {
        // Any input of two or more characters is reduced to its first two, e.g. "D:\Movies"
        // becomes "D:"; a single character that is not a fixed drive is kept as it is.
        if (volume.Length >= 2 || (volume.Length >= 1 && !Utils.FileIO.IsFixedDrive(volume + "\\")))
        {
          driveRoot = volume.Length >= 2 ? volume.Substring(0, 2) : volume;
        }
        else
        {
          // Reached for an empty input or a single character that is a fixed drive. The volume is
          // queried under the \\?\Volume\ prefix, and only its name and serial are returned,
          // without using the scan.
          Interop.WIN32_FILE_ATTRIBUTE_DATA win32FileAttributeData;
          Interop.GetFileAttributesEx("\\\\?\\Volume\\" + volume, 0, out win32FileAttributeData);
          // Get DriveInfo.WIN32_FILE_ATTRIBUTE_DATA Structure
          DriveInfoObj volumeInfo = new DriveInfoObj();
          var volumeNameBuffer = new StringBuilder(256);
          uint serialNumber = 0;
          uint maxComponentLength = 0;
          uint fileSystemFlags = 0;
          var bSuccess = GetVolumeInformation("\\\\?\\Volume\\" + volume, volumeNameBuffer, 256, ref serialNumber, ref maxComponentLength, ref fileSystemFlags, null, 0);
          // The name is set only when GetVolumeInformation succeeds. The serial is taken from the
          // attribute data either way, as eight upper-case hex digits, e.g. 0xABC gives 00000ABC.
          if (bSuccess != 0L)
          {
            volumeInfo.volumeName = volumeNameBuffer.ToString();
          }
          volumeInfo.physical_serial = win32FileAttributeData.vol_serial.volumeid.ToString("X8");
          return volumeInfo;
        }
      }
      else
      {
        // Extension paths, and paths that IsDriveLetterPath rejects, keep the whole input as
        // driveRoot.
        driveRoot = volume;
      }

      // Runs exactly once, because the body ends in an unconditional return.
      for (;;)
      {
        result = new DriveInfoObj();
        // A root shorter than two characters cannot be matched by letter. It only gets a volume
        // name, and only when the drive is not removable.
        if (driveRoot.Length < 2)
        {
          if (!Utils.FileIO.IsRemovableDrive(volume))
          {
            result.volumeName = Localization4Server.GetLocalizedString("476"); // Nicht verfuegbares Volume
          }
        }
        else
        {
          if (driveRoot.Length == 2)
            driveRoot += "\\";
          else if (!driveRoot.EndsWith("\\"))
            driveRoot += "\\";
          // Matches on the letter from volume, not driveRoot, uppercased, e.g. "d:" becomes "D:".
          string driveLetter = volume.Substring(0, 2).ToUpper();
          try
          {
            // Each matching scanned drive overwrites result, so if several entries share a letter
            // the last one wins; with no match every field stays null.
            foreach (DriveInfoObj scannedDrive in allDrivesInfo)
            {
              if (scannedDrive.tmpLetter == driveLetter)
              {
                result.isNetDrive = scannedDrive.isNetDrive;
                result.logical_volSerial = scannedDrive.logical_volSerial;
                result.model = scannedDrive.model;
                result.physical_serial = scannedDrive.physical_serial;
                result.physical_signature = scannedDrive.physical_signature;
                result.serial = scannedDrive.serial;
                result.size = scannedDrive.size;
                result.tmpLetter = scannedDrive.tmpLetter;
                result.volumeName = scannedDrive.volumeName;
              }
            }
            if (string.IsNullOrEmpty(result.volumeName) && Utils.FileIO.IsFloppyDrive(volume))
            {
              result.volumeName = Localization4Server.GetLocalizedString("480"); // Nicht verfuegbar, keine Diskette eingelegt. 
            }
          }
          catch
          {
          }
          // Final fallback: a non-removable drive that still has no name gets string 476, so fixed
          // drives missing from the scan are still named.
          if (volume != null && string.IsNullOrWhiteSpace(result.volumeName) && !Utils.FileIO.IsRemovableDrive(volume))
          {
            result.volumeName = Localization4Server.GetLocalizedString("476"); // Nicht verfuegbares Volume
          }
        }
        return result;
      }
    }

    /// <summary>
    /// objectType 0 reads a disk, 1 a partition and 2 a logical disk; any other value gives an
    /// empty dictionary. Values are the ToString of each WMI property, and null properties are left
    /// out.
    /// </summary>
    private static Dictionary<string, string> GetPropertyList(ManagementBaseObject wqlObj, int objectType)
    {
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      switch (objectType)
      {
        case 0:
          try
          {
            if (wqlObj.Properties["Signature"].Value != null)
              dictionary.Add("Signature", wqlObj.Properties["Signature"].Value.ToString());
            // A null Model ends the disk read, and so does a null SerialNumber below. The later
            // keys are then missing, and the caller's indexer lookups of them throw.
            if (wqlObj.Properties["Model"].Value == null)
              break;
            if (wqlObj.Properties["Model"].Value != null)
              dictionary.Add("Model", wqlObj.Properties["Model"].Value.ToString());
            if (wqlObj.Properties["SerialNumber"].Value == null)
              break;
            if (wqlObj.Properties["SerialNumber"].Value != null)
              dictionary.Add("SerialNumber", wqlObj.Properties["SerialNumber"].Value.ToString());
            if (wqlObj.Properties["Size"].Value != null)
              dictionary.Add("Size", wqlObj.Properties["Size"].Value.ToString());
            if (wqlObj.Properties["Partitions"].Value != null)
              dictionary.Add("Partitions", wqlObj.Properties["Partitions"].Value.ToString());
            if (wqlObj.Properties["Description"].Value != null)
              dictionary.Add("Description", wqlObj.Properties["Description"].Value.ToString());
            if (wqlObj.Properties["DeviceID"].Value != null)
            {
              dictionary.Add("DeviceID", wqlObj.Properties["DeviceID"].Value.ToString());
              break;
            }
            break;
          }
          catch
          {
            break;
          }
        case 1:
          try
          {
            if (wqlObj.Properties["SerialNumber"].Value != null)
              dictionary.Add("SerialNumber", wqlObj.Properties["SerialNumber"].Value.ToString());
            if (wqlObj.Properties["DeviceID"].Value != null)
              dictionary.Add("DeviceID", wqlObj.Properties["DeviceID"].Value.ToString());
            // For a partition, the first null among VolumeSerialNumber, Description and Size stops
            // the read, so Index is present only when all three are set.
            if (wqlObj.Properties["VolumeSerialNumber"].Value == null)
              break;
            if (wqlObj.Properties["VolumeSerialNumber"].Value != null)
              dictionary.Add("VolumeSerialNumber", wqlObj.Properties["VolumeSerialNumber"].Value.ToString());
            if (wqlObj.Properties["Description"].Value == null)
              break;
            if (wqlObj.Properties["Description"].Value != null)
              dictionary.Add("Description", wqlObj.Properties["Description"].Value.ToString());
            if (wqlObj.Properties["Size"].Value == null)
              break;
            if (wqlObj.Properties["Size"].Value != null)
              dictionary.Add("Size", wqlObj.Properties["Size"].Value.ToString());
            if (wqlObj.Properties["Index"].Value != null)
            {
              dictionary.Add("Index", wqlObj.Properties["Index"].Value.ToString());
              break;
            }
            break;
          }
          catch
          {
            break;
          }
        case 2:
          try
          {
            // A missing DriveLetter throws here and the exception is swallowed, so the key is
            // simply absent.
            dictionary.Add("DriveLetter", wqlObj["DriveLetter"].ToString());
          }
          catch
          {
          }

          if (wqlObj.Properties["Description"].Value != null)
            dictionary.Add("Description", wqlObj.Properties["Description"].Value.ToString());
          if (wqlObj.Properties["DriveType"].Value != null)
            dictionary.Add("DriveType", wqlObj.Properties["DriveType"].Value.ToString());
          if (wqlObj.Properties["Size"].Value != null)
            dictionary.Add("Size", wqlObj.Properties["Size"].Value.ToString());
          if (wqlObj.Properties["VolumeName"].Value != null)
            dictionary.Add("VolumeName", wqlObj.Properties["VolumeName"].Value.ToString());
          // Without a serial from WMI, the serial is looked up by drive letter through
          // GetVolumeSerialNumber, which re-enters GetDriveInfo. A null DriveLetter makes this
          // line throw out of the method, and the caller then drops that disk.
          if (wqlObj.Properties["VolumeSerialNumber"].Value != null)
            dictionary.Add("VolumeSerialNumber", wqlObj.Properties["VolumeSerialNumber"].Value.ToString());
          else
            dictionary.Add("VolumeSerialNumber", GetVolumeSerialNumber(wqlObj.Properties["DriveLetter"].Value.ToString()));
          break;
      }
      return dictionary;
    }

    /// <summary>
    /// Holds one entry: a hit needs the same volume name and an age under ten seconds, otherwise
    /// Read returns null. For example, two lookups of D: three seconds apart share one GetDriveInfo
    /// call, while a lookup of E: in between replaces the entry.
    /// </summary>
    private static class SerialFromVolumeNameCache
    {
      private static string lastCachedVolumeName = "";
      private static DateTime lastCachedTime = DateTime.Now;
      private static DriveInfoObj lastCachedDriveInfo = null;

      public static DriveInfoObj Read(string volumeName)
      {
        var max_age = new TimeSpan(0, 0, 10);

        if ((DateTime.Now - lastCachedTime) < max_age && lastCachedVolumeName == volumeName)
        {
          return lastCachedDriveInfo;
        }

        return null;
      }

      public static void Write(string volumeName, DriveInfoObj driveInfo)
      {
        lastCachedVolumeName = volumeName;
        lastCachedTime = DateTime.Now;
        lastCachedDriveInfo = driveInfo;
      }
    }

    /// <summary>
    /// Returns the logical_volSerial of the cached or freshly looked-up record; it is null for
    /// network drives and for drives the scan did not list.
    /// </summary>
    private static string GetVolumeSerialNumber(string volumeName)
    {
      DriveInfoObj d = SerialFromVolumeNameCache.Read(volumeName);
      if (d != null)
      {
        return d.logical_volSerial;
      }

      DriveInfoObj driveInfo = GetDriveInfo(volumeName);

      if (driveInfo != null) {
        SerialFromVolumeNameCache.Write(volumeName, driveInfo);

        return driveInfo.logical_volSerial;
      }

      return "";
    }
  }
}
