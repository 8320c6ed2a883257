/*
 * Subclasses the SOAP support client so each web request it creates is sent through the proxy read
 * from Utils.WebProxy.Proxy.
 */
namespace DVR.Services
{
	using System;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	using Support;

	public class SupportService : SupportV05Service
	{
        protected override global::System.Net.WebRequest GetWebRequest(Uri uri)
        {
            global::System.Net.HttpWebRequest r = (global::System.Net.HttpWebRequest)base.GetWebRequest(uri);
            // The proxy is read on every request, so a later change to Utils.WebProxy.Proxy
            // applies to later calls.
            r.Proxy = Utils.WebProxy.Proxy;
            return r;
        }
	}
}
