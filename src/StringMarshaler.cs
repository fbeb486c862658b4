/*
 * Copies a managed string into an unmanaged UTF-16 buffer, writes the buffer's address to the
 * caller's char pointer, and frees the buffer on Dispose.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Policy;
using System.Security.Authentication.ExtendedProtection;

namespace msclr.interop
{
  internal class StringMarshaler : context_node_base, IDisposable
  {
    private IntPtr _ip;

    public unsafe StringMarshaler(char** _to_object, string _from_object)
    {
      // The copy ends with a null character; for a null string Marshal returns IntPtr.Zero, so the
      // caller's pointer becomes null as well.
      this._ip = Marshal.StringToHGlobalUni(_from_object);
      *_to_object = (char*) this._ip.ToPointer();
    }

    private void Destroy()
    {
      this.FreeString();
    }

    private void FreeString()
    {
      // Guards the free, so a marshaler built from a null string has nothing to release.
      if (_ip != IntPtr.Zero)
      {
        Marshal.FreeHGlobal(_ip);
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool dispose)
    {
      if (dispose)
      {
        this.FreeString();
      }
      else
      {
        this.FreeString();
      }
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
  }
}
