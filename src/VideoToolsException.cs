/*
 * Wraps an HRESULT in an exception whose Message shows the code in hexadecimal.
 */
using System;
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
  public partial class VideoToolsException : Exception
  {
    protected int _hr;
    protected string _message;

    public VideoToolsException(int hr)
    {
      this._hr = hr;
      // X8 prints eight hex digits of the int's bits: hr = 255 gives 0x000000FF, and hr = -1 gives
      // 0xFFFFFFFF.
      this._message = string.Format("VideoTool error, HRESULT 0x{0:X8}", hr);
    }

    public override string Message
    {
      get
      {
        return _message;
      }
    }

    public uint HR
    {
      get
      {
        // Reinterprets the same bits as unsigned, so hr = -1 reads as 4294967295.
        return (uint) this._hr;
      }
    }
  }
}
