/*
 * Licence data held in the preferences file. LicencePreferences wraps the section named
 * LicencePreferences, and each of its setters writes one attribute, saves the file and raises
 * Changed through RaiseChanged. HardwareId and its calculated flag are the exception: they live
 * only in memory on the instance.
 */
namespace Utils
{
  /// <summary>
  /// Built once by the static constructor of Preferences and reached through Preferences.Licence.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
  public class LicencePreferences : Preferences
  {
    private LicenceSection Section;

    /// <summary>
    /// Not part of the section: both start as false and 0 on each new instance and are never read
    /// from the file.
    /// </summary>
    private bool _hardwareIdCalculated = false;
    private ulong _hardwareId = 0;

    public LicencePreferences()
      : base()
    {
      // The section must be declared under this name. Otherwise Section is null and every
      // section-backed property throws a NullReferenceException.
      this.Section = (LicenceSection)Utils.Preferences.GetSection("LicencePreferences");
    }

    public uint CustomerId
    {
      get { return Section.CustomerId; }
      set
      {
        Section.CustomerId = value;
        this.RaiseChanged("CustomerId");
      }
    }

    public uint CustomerIdComp2
    {
      get { return Section.CustomerIdComp2; }
      set
      {
        Section.CustomerIdComp2 = value;
        this.RaiseChanged("CustomerIdComp2");
      }
    }

    public uint CustomerIdRecode1
    {
      get { return Section.CustomerIdRecode1; }
      set
      {
        Section.CustomerIdRecode1 = value;
        this.RaiseChanged("CustomerIdRecode1");
      }
    }

    public string LicenceKey
    {
      get { return Section.LicenceKey; }
      set
      {
        Section.LicenceKey = value;
        this.RaiseChanged("LicenceKey");
      }
    }

    public string LicenceName
    {
      get { return Section.LicenceName; }
      set
      {
        Section.LicenceName = value;
        this.RaiseChanged("LicenceName");
      }
    }

    public string Password
    {
      get { return Section.Password; }
      set
      {
        Section.Password = value;
        this.RaiseChanged("Password");
      }
    }

    public int TesterId
    {
      get { return Section.TesterId; }
      set
      {
        Section.TesterId = value;
        this.RaiseChanged("TesterId");
      }
    }

    public string PassCode
    {
      get { return Section.PassCode; }
      set
      {
        Section.PassCode = value;
        this.RaiseChanged("PassCode");
      }
    }

    public ulong HardwareId
    {
      get { return _hardwareId; }
      // Setting a value also marks it calculated. RaiseChanged still saves the file, though the
      // value is not in it, and Changed tells handlers about the new id.
      set
      {
        _hardwareIdCalculated = true;
        _hardwareId = value;
        this.RaiseChanged("HardwareId");
      }
    }
    
    public bool HardwareIdCalculated
    {
      get { return _hardwareIdCalculated; }
      set
      {
        // Unlike the other setters, this one neither saves the file nor raises Changed.
        _hardwareIdCalculated = value;
      }
    }
  }

  /// <summary>
  /// Section "LicencePreferences"; attribute names are the keys in the file. Nothing has a default
  /// beyond its type's.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
  internal class LicenceSection : System.Configuration.ConfigurationSection
  {
    /// <summary>
    /// Each key is an attribute of the section element, and each getter's cast expects the stored
    /// value to have the declared type.
    /// </summary>
    [System.Configuration.ConfigurationProperty("CustomerId")]
    public uint CustomerId
    {
      get { return (uint)this["CustomerId"]; }
      set { this["CustomerId"] = value; }
    }

    [System.Configuration.ConfigurationProperty("CustomerIdComp2")]
    public uint CustomerIdComp2
    {
      get { return (uint)this["CustomerIdComp2"]; }
      set { this["CustomerIdComp2"] = value; }
    }

    [System.Configuration.ConfigurationProperty("CustomerIdRecode1")]
    public uint CustomerIdRecode1
    {
      get { return (uint)this["CustomerIdRecode1"]; }
      set { this["CustomerIdRecode1"] = value; }
    }

    [System.Configuration.ConfigurationProperty("LicenceKey")]
    public string LicenceKey
    {
      get { return (string)this["LicenceKey"]; }
      set { this["LicenceKey"] = value; }
    }

    [System.Configuration.ConfigurationProperty("LicenceName")]
    public string LicenceName
    {
      get { return (string)this["LicenceName"]; }
      set { this["LicenceName"] = value; }
    }

    [System.Configuration.ConfigurationProperty("Password")]
    public string Password
    {
      get { return (string)this["Password"]; }
      set { this["Password"] = value; }
    }

    [System.Configuration.ConfigurationProperty("TesterId")]
    public int TesterId
    {
      get { return (int)this["TesterId"]; }
      set { this["TesterId"] = value; }
    }

    [System.Configuration.ConfigurationProperty("PassCode")]
    public string PassCode
    {
      get { return (string)this["PassCode"]; }
      set { this["PassCode"] = value; }
    }
  }
}
