/*
 * Holds the default text of an XML promo data file and of the DTD its DOCTYPE names; the XML has
 * one Reseller element that fills every child element the DTD allows.
 */
namespace DVR.Services {
  /// <summary>
  /// Built-in defaults for the local promo file LicenseData.xml and the LicenseData.dtd written
  /// beside it: one reseller row holding the defaults of the PromoInfoHelper fields.
  /// </summary>
  internal static class Resource {
    /// <summary>
    /// The children of Reseller and Product are each optional, but they must appear in this order
    /// for the XML to be valid against this DTD.
    /// </summary>
    internal const string dtd_default =
@"<!ELEMENT LicenseData (Reseller?, Product?)>
<!ELEMENT Reseller (CompanyName?, Text?, WebLink?, StoreLink?, LogoLink?, AdProgressDemoLink?, AdProgressFullLink?, ExtendedValidity?)>
<!ELEMENT Product (CompanyName?, Text?, WebLink?, StoreLink?, LogoLink?, AdProgressDemoLink?, AdProgressFullLink?, ExtendedValidity?)>
<!ELEMENT CompanyName (#PCDATA)>
<!ELEMENT Text (#PCDATA)>
<!ELEMENT WebLink (#PCDATA)>
<!ELEMENT StoreLink (#PCDATA)>
<!ELEMENT LogoLink (#PCDATA)>
<!ELEMENT AdProgressDemoLink (#PCDATA)>
<!ELEMENT AdProgressFullLink (#PCDATA)>
<!ELEMENT ExtendedValidity (#PCDATA)>
";

    /// <summary>
    /// The DTD is named by a relative system id, so it resolves beside the XML file; both ad links
    /// equal the AdProgressBase link properties.
    /// </summary>
    internal const string xml_default =
@"<!DOCTYPE LicenseData SYSTEM ""LicenseData.dtd"">
<LicenseData>
  <Reseller>
    <CompanyName>Zenvobex Software</CompanyName>
    <Text></Text>
    <WebLink>http://www.vendor.example</WebLink>
    <StoreLink>http://www.vendor.example/storefront/public/login.asp</StoreLink>
    <LogoLink>http://www.vendor.example/img/logo1.png</LogoLink>
    <AdProgressDemoLink>http://www.vendor.example/storefront/public/login.asp</AdProgressDemoLink>
    <AdProgressFullLink>http://www.vendor.example</AdProgressFullLink>
    <ExtendedValidity>0</ExtendedValidity>
  </Reseller>
</LicenseData>
";
  }
}
