// Stand-in for the small embedded web server library (TinyServerLib.TinyServer) that no registry
// serves. MainWindow holds it as the field tinyServer and calls nothing of it, so the stand-in
// holds no member: the program runs without a web server.
namespace TinyServerLib
{
    public class TinyServer
    {
    }
}
