// Stand-in for the UPnP / DLNA media-server library (namespace and class UPnP_MediaServer) that no
// registry serves. MainWindow holds it as the field _upnpServer and calls nothing of it, so the
// stand-in holds no member: the program runs without a media server.
namespace UPnP_MediaServer
{
    public class UPnP_MediaServer
    {
    }
}
