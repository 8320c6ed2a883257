/*
 * Exception type for web-service failures, with the standard exception constructors.
 */
namespace DVR.Services {
  using System;

  [Serializable]
  public class WebServiceException : Exception {
    public WebServiceException() {}
    public WebServiceException(string message) : base(message) {}
    public WebServiceException(string message, Exception inner) : base(message, inner) {}
    /// <summary>
    /// Lets the Serializable exception be rebuilt from SerializationInfo when it is deserialized.
    /// </summary>
    protected WebServiceException(System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context)
      : base(info, context) {
    }
  }
}
