using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;

namespace Utils
{
  /// <summary>
  /// Antivirus state comes from Security Center WMI; the health call result is not used.
  /// </summary>
  public class FirewallAntiVirus
  {
    public enum WSC_SECURITY_PROVIDER_SHORT
    {
      FIREWALL = 0x00000001,
      AUTOUPDATE_SETTINGS = 0x00000002,
      ANTIVIRUS = 0x00000004,
      ANTISPYWARE = 0x00000008,
      INTERNET_SETTINGS = 0x00000010,
      USER_ACCOUNT_CONTROL = 0x00000020,
      SERVICE = 0x00000040
    };

    [Flags]
    public enum WSC_SECURITY_PROVIDER : int
    {
      WSC_SECURITY_PROVIDER_FIREWALL = 0x00000001,
      WSC_SECURITY_PROVIDER_AUTOUPDATE_SETTINGS = 0x00000002,
      WSC_SECURITY_PROVIDER_ANTIVIRUS = 0x00000004,
      WSC_SECURITY_PROVIDER_ANTISPYWARE = 0x00000008,
      WSC_SECURITY_PROVIDER_INTERNET_SETTINGS = 0x00000010,
      WSC_SECURITY_PROVIDER_USER_ACCOUNT_CONTROL = 0x00000020,
      WSC_SECURITY_PROVIDER_SERVICE = 0x00000040,
      WSC_SECURITY_PROVIDER_NONE = 0x00000000,
      WSC_SECURITY_PROVIDER_ALL = 0x0000007F
    };

    [Flags]
    public enum WSC_SECURITY_PROVIDER_HEALTH : int
    {
      WSC_SECURITY_PROVIDER_HEALTH_GOOD = 0,
      WSC_SECURITY_PROVIDER_HEALTH_NOTMONITORED = 1,
      WSC_SECURITY_PROVIDER_HEALTH_POOR = 2,
      WSC_SECURITY_PROVIDER_HEALTH_SNOOZE = 3,
      WSC_SECURITY_PROVIDER_HEALTH_UNKNOWN = 4
    };

    [DllImport("wscapi.dll")]
    public static extern int WscGetSecurityProviderHealth(int inValue, ref int outValue);

    public static List<string> GetAntiVirusSoftware()
    {
      int vOutput = 0;
      int vResult = WscGetSecurityProviderHealth((int)FirewallAntiVirus.WSC_SECURITY_PROVIDER_SHORT.FIREWALL, ref vOutput);

      List<string> avSoftware = new List<string>();
      try
      {
        var searcher = new ManagementObjectSearcher(@"root\SecurityCenter2", "SELECT * FROM AntivirusProduct");
        foreach (ManagementObject o in searcher.Get())
        {
          avSoftware.Add(GetAntiVirusProductState(o));
        }
      }
      catch
      {
      }

      // The older root\SecurityCenter namespace is tried only when SecurityCenter2 gives nothing
      // or fails.
      if (avSoftware.Count == 0)
        try
        {
          var searcher = new ManagementObjectSearcher(@"root\SecurityCenter", "SELECT * FROM AntivirusProduct");
          foreach (ManagementObject o in searcher.Get())
          {
            avSoftware.Add(GetAntiVirusProductState(o));
          }
        }
        catch
        {
        }

      return avSoftware;
    }

    /// <summary>
    /// The state is formatted as six hex digits: digits 2–3 are the on-access scan flags and 4–5
    /// the update flags, checked digit by digit. A first scan digit 1 means scanning is on, a first
    /// update digit 1 that the signatures are out of date.
    /// </summary>
    private static string GetAntiVirusProductState(ManagementBaseObject product)
    {
      int productStateInt = System.Convert.ToInt32(product["productState"]);
      // turning it to hex
      string hexProductState = productStateInt.ToString("X6");

      string result = Utils.Localization4Server.GetLocalizedString("600"); //Status des Antivirus unbekannt
      if (hexProductState.Length > 5)
      {
        char[] onAccessScanningFlag = hexProductState.Substring(2, 2).ToCharArray();
        char[] updateFlag = hexProductState.Substring(4, 2).ToCharArray();

        // Order matters: the first matching branch wins, so more specific patterns come before the
        // broad ones.
        if (onAccessScanningFlag[0] == '0' && updateFlag[0] == '1' && onAccessScanningFlag[1] == '0' && updateFlag[1] == '0')
        {
          result = Utils.Localization4Server.GetLocalizedString("598"); // Anitvirus scanning on-access deaktiviert und Updates sind deaktiviert, evtl. neu installieren
        }
        else if (onAccessScanningFlag[0] == '1' && updateFlag[1] == '1')
        {
          result = Utils.Localization4Server.GetLocalizedString("594"); //AV Software is able to scan-on-access aber das Update ist nicht aktuell
        }
        else if (onAccessScanningFlag[0] == '0' && updateFlag[0] == '1' && onAccessScanningFlag[1] == '0' && updateFlag[1] == '0')
        {
          result = Utils.Localization4Server.GetLocalizedString("597"); //Antivirus scanning on-access ist aus und das Update auch, evtl. neu installieren
        }
        else if (onAccessScanningFlag[0] == '0' && updateFlag[0] == '0')
        {
          result = Utils.Localization4Server.GetLocalizedString("595"); //Antivirus scanning on-access ist aus und das Update ist nicht ausgefuehrt
        }
        else if (onAccessScanningFlag[0] == '0' && updateFlag[1] == '1')
        {
          result = Utils.Localization4Server.GetLocalizedString("596"); //Antivirus scanning on-access ist aus aber das Update scheint ok
        }
        else if (onAccessScanningFlag[0] == '1' && updateFlag[0] == '1')
        {
          result = Utils.Localization4Server.GetLocalizedString("593"); //Antivirus kann zugreifen aber Update nicht ausgefuehrt
        }
      }

      return result;
    }
  }
}
