/*
 * Extends VideoToolsException with a second message string, taken from a native wide string or
 * left empty.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Policy;
using System.Security.Authentication.ExtendedProtection;

namespace VideoTool
{
  public class VideoExportException : VideoToolsException
  {
    protected string _customMessage;

    public unsafe VideoExportException(int hr, char* customMessage)
      : base(hr)
    {
      // new string(char*) reads up to the first null character; a null pointer yields an empty
      // string.
      this._customMessage = new string(customMessage);
    }

    public VideoExportException(int hr)
      : base(hr)
    {
      this._customMessage = this.GenerateCustomMessage(hr);
    }

    public string GetCustomMessage()
    {
      return this._customMessage;
    }

    /// <summary>
    /// Returns an empty string for every hr, so the int-only constructor always stores
    /// string.Empty.
    /// </summary>
    protected string GenerateCustomMessage(int hr)
    {
      return string.Empty;
    }
  }
}
