/*
 * Holds promotion data in two static rows, one for the reseller and one for the product, and
 * exposes their fields as properties with fallback values. GetField reads a column from each row
 * that is set. URL fields also get an hid query parameter appended. LoadLocalData and
 * StoreLocalData keep the XML in LicenseData.xml under the application data folder. When that file
 * is missing or fails to load, the defaults from resources are written back to it.
 */
namespace DVR.Services {
  using System.Xml;
  using System.Data;
  using System.Text;
  using System.Xml.Serialization;

  using Utils;
  using Support;

  public static partial class PromoInfoHelper {
    /// <summary>
    /// Starts both tables empty and both rows null, so GetField returns its default value until
    /// rows are assigned.
    /// </summary>
    static PromoInfoHelper() {
      PromoTableReseller = new DataTable();
      PromoRowReseller = null;
      PromoTableProduct = new DataTable();
      PromoRowProduct = null;
    }
    #region File Handling
    /// <summary>
    /// Writes UTF-16 (Encoding.Unicode), the same encoding LoadLocalData uses for the default
    /// files.
    /// </summary>
    static void StoreLocalData(string xml) {
      Helper.WriteTextFile(LocalOemFileName, Encoding.Unicode, xml);
    }

    internal static string LocalOemFileName {
      get { return System.IO.Path.Combine(Application.GetAppData, "LicenseData.xml"); }
    }

    /// <summary>
    /// Any exception in the try block, including one from writing the .dtd, is swallowed and falls
    /// through to the default path. That path overwrites the file with Resource.xml_default and
    /// returns it.
    /// </summary>
    static string LoadLocalData() {
      if (System.IO.File.Exists(LocalOemFileName)) {
        try {
          // Writes the default DTD beside the XML file, with the same name and a .dtd extension,
          // before Load runs.
          Helper.WriteTextFile(System.IO.Path.ChangeExtension(LocalOemFileName, ".dtd"),
            Encoding.Unicode,
            Resource.dtd_default);
          XmlDocument xmlDoc = new XmlDocument();
          // Keeps whitespace as stored, so InnerXml returns the file's text without reformatting.
          xmlDoc.PreserveWhitespace = true;
          xmlDoc.Load(LocalOemFileName);
          return xmlDoc.InnerXml;
        }
        catch {}
      }
      Helper.WriteTextFile(LocalOemFileName, Encoding.Unicode, Resource.xml_default);
      return Resource.xml_default;
    }
    #endregion

    /// <summary>
    /// Runs the general function with handling id, receiver id and count all zero.
    /// </summary>
    public static void GetPromoInfo() {
      GetPromoInfo(FunctionType.general, 0, 0, 0);
    }

    private static void GetPromoInfo(FunctionType function, int handlingId, int receiverId, int count) {
    }

    #region Functions for reading the fields from the Promotion data
    #region Private Functions
    private static string GetField(string field) {
      return GetField(field, string.Empty);
    }
    private static string GetField(string field, string defaultValue) {
      string ret = defaultValue;
      // The reseller row is read first, and its result is passed as the fallback to
      // Compare.NotNull for the product row below. If neither row is set, defaultValue comes back
      // unchanged.
      if (PromoRowReseller != null)
        ret = Utils.Compare.NotNull(DVR.Services.PromoInfoHelper._promoRowReseller[field] as string, ret);
      if (PromoRowProduct != null)
        ret = Utils.Compare.NotNull(DVR.Services.PromoInfoHelper._promoRowProduct[field] as string, ret);
      return ret;
    }
    private static string GetUrlField(string field) {
      return GetUrlField(field, string.Empty);
    }
    private static string GetUrlField(string field, string defaultValue) {
      // The hid parameter is appended even when the field resolves to the default or to an empty
      // string. For example, field value X with InterPoolId 7 gives X?hid=7, and an empty default
      // gives just ?hid=7.
      return GetField(field, defaultValue) + "?hid=" + ProductData.Instance.InterPoolId;
    }
    #endregion

    #region Exported Functions
    public static string CompanyName {
      get { return GetField("CompanyName", "Zenvobex Software"); }
    }

    public static string Text {
      get { return GetField("Text", string.Empty); }
    }

    public static string WebLink {
      get { return GetUrlField("WebLink", "http://www.vendor.example"); }
    }

    public static string StoreLink {
      get {
        return GetUrlField("StoreLink", "http://www.vendor.example/storefront/public/login.asp");
      }
    }

    public static string LogoLink {
      get { return GetUrlField("LogoLink", "http://www.vendor.example/img/logo1.png"); }
    }

    public static string AdProgressDemoLink {
      get { return GetUrlField("AdProgressDemoLink", AdProgressBaseDemoLink); }
    }

    public static string AdProgressFullLink {
      get { return GetUrlField("AdProgressFullLink", AdProgressBaseFullLink); }
    }

    public static int ExtendedValidity {
      // The string default "0" is used when neither row supplies the field, and it then goes
      // through Compare.ToInt.
      get { return Utils.Compare.ToInt(GetField("ExtendedValidity", "0")); }
    }

    public static DataTable PromoTableReseller {
      get { return DVR.Services.PromoInfoHelper._promoTableReseller; }
      set { DVR.Services.PromoInfoHelper._promoTableReseller = value; }
    }

    public static DataRow PromoRowReseller {
      get { return DVR.Services.PromoInfoHelper._promoRowReseller; }
      set { DVR.Services.PromoInfoHelper._promoRowReseller = value; }
    }
    public static DataTable PromoTableProduct {
      get { return DVR.Services.PromoInfoHelper._promoTableProduct; }
      set { DVR.Services.PromoInfoHelper._promoTableProduct = value; }
    }
    public static DataRow PromoRowProduct {
      get { return DVR.Services.PromoInfoHelper._promoRowProduct; }
      set { DVR.Services.PromoInfoHelper._promoRowProduct = value; }
    }
    #endregion
    #endregion

    /// <summary>
    /// Backing fields for the public properties. Being static, they are shared by every caller in
    /// the process.
    /// </summary>
    private static DataTable _promoTableReseller;
    private static DataRow _promoRowReseller;
    private static DataTable _promoTableProduct;
    private static DataRow _promoRowProduct;
  }
}
