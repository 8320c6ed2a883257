/*
 * Subclasses the generated MediaInfo SOAP client and overrides GetWebRequest, its per-request
 * creation hook.
 */
namespace DVR.Services {
    using System.Net;
    using System;
    
    
    public class MediaInfoService : MediaInfo.MediaInfoV05Service {

        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            return null;
        }

        public MediaInfoService() {
        }
    }
}
