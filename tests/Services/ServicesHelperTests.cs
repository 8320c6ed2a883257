/*
 * Checks that ServicesHelper.GetStatus names the media service's server from the static URL field:
 * the vendor host with or without www, localhost or a 192.168 address, or another host.
 */
using DVR.Services;
using Xunit;

namespace Tests.Services
{
    public class ServicesHelperTests
    {
        // Only the URL text is compared: nothing connects to these addresses.
        [Theory]
        [InlineData("http://www.vendor.example/prog/mediaInfo/v05/MediaInfo.php", WebServiceStatus.MainServer)]
        [InlineData("http://vendor.example/prog/mediaInfo/v05/MediaInfo.php", WebServiceStatus.MainServerNoWww)]
        [InlineData("http://localhost/prog/mediaInfo/v05/MediaInfo.php", WebServiceStatus.LocalServer)]
        [InlineData("http://192.168.178.45/prog/mediaInfo/v05/MediaInfo.php", WebServiceStatus.LocalServer)]
        [InlineData("http://media.example/prog/mediaInfo/v05/MediaInfo.php", WebServiceStatus.WantedServer)]
        public void GetStatusNamesTheServerOfTheMediaUrl(string url, WebServiceStatus expected)
        {
            // GetStatus takes no argument and reads this static field, so the field is set before
            // each call.
            ServicesHelper.WebServiceName_media = url;

            Assert.Equal(expected, ServicesHelper.GetStatus());
        }
    }
}
