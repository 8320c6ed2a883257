/*
 * Checks how PromoInfoHelper's fields fall back: without rows they give built-in defaults, a
 * reseller row overrides those, and a product row overrides the reseller row field by field, with
 * a null field falling through to the next level. Links get "?hid=" plus
 * ProductData.Instance.InterPoolId, set to 42 before each test, and Dispose clears both static
 * rows after each test.
 */
using System;
using System.Data;
using DVR.Services;
using Xunit;

namespace Tests.Services
{
    public class PromoInfoHelperTests : IDisposable
    {
        public PromoInfoHelperTests()
        {
            ProductData.Instance.InterPoolId = 42;
        }

        public void Dispose()
        {
            PromoInfoHelper.PromoRowReseller = null;
            PromoInfoHelper.PromoRowProduct = null;
        }

        private static DataRow NewRow(DataTable table, string companyName, string webLink, string extendedValidity)
        {
            // Every column the helper may read is added, but only CompanyName, WebLink and
            // ExtendedValidity are filled; the rest stay DBNull.
            foreach (var column in new[] { "CompanyName", "Text", "WebLink", "StoreLink", "LogoLink",
                "AdProgressDemoLink", "AdProgressFullLink", "ExtendedValidity" })
                table.Columns.Add(column);
            DataRow row = table.NewRow();
            row["CompanyName"] = companyName;
            row["WebLink"] = (object)webLink ?? DBNull.Value;
            row["ExtendedValidity"] = (object)extendedValidity ?? DBNull.Value;
            table.Rows.Add(row);
            return row;
        }

        [Fact]
        public void FieldsWithoutRowsGiveTheDefaults()
        {
            Assert.Equal("Zenvobex Software", PromoInfoHelper.CompanyName);
            Assert.Equal("", PromoInfoHelper.Text);
            Assert.Equal("http://www.vendor.example?hid=42", PromoInfoHelper.WebLink);
            Assert.Equal("http://www.vendor.example/storefront/public/login.asp?hid=42", PromoInfoHelper.AdProgressDemoLink);
            Assert.Equal(0, PromoInfoHelper.ExtendedValidity);
        }

        [Fact]
        public void ResellerRowOverridesTheDefaults()
        {
            PromoInfoHelper.PromoRowReseller = NewRow(new DataTable(), "Reseller Ltd", "http://reseller.example", "30");

            Assert.Equal("Reseller Ltd", PromoInfoHelper.CompanyName);
            Assert.Equal("http://reseller.example?hid=42", PromoInfoHelper.WebLink);
            // The reseller row has no LogoLink, so the default logo link is used, still with the
            // hid appended.
            Assert.Equal("http://www.vendor.example/img/logo1.png?hid=42", PromoInfoHelper.LogoLink);
            // The text "30" is read as the number 30.
            Assert.Equal(30, PromoInfoHelper.ExtendedValidity);
        }

        [Fact]
        public void ProductRowOverridesTheResellerRow()
        {
            PromoInfoHelper.PromoRowReseller = NewRow(new DataTable(), "Reseller Ltd", "http://reseller.example", "30");
            PromoInfoHelper.PromoRowProduct = NewRow(new DataTable(), "Product Inc", null, "7");

            Assert.Equal("Product Inc", PromoInfoHelper.CompanyName);
            // The product row's WebLink is null, so the reseller's link is kept, while the
            // product's CompanyName and ExtendedValidity win.
            Assert.Equal("http://reseller.example?hid=42", PromoInfoHelper.WebLink);
            Assert.Equal(7, PromoInfoHelper.ExtendedValidity);
        }
    }
}
