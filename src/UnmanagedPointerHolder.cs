/*
 * Holds an sbyte pointer and, when disposed, passes it to Module1.delete.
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

namespace msclr.interop
{
  internal class UnmanagedPointerHolder : context_node_base, IDisposable
  {
    private unsafe sbyte* _ptr;

    private unsafe void DestroyNative()
    {
      Module1.delete(this._ptr);
    }

    private unsafe void FinalizeNative()
    {
      Module1.delete(this._ptr);
    }

    /// <summary>
    /// Both branches end in the same Module1.delete call, the false branch by way of
    /// FinalizeNative, so the outcome does not depend on the flag.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose(bool dispose)
    {
      if (dispose)
      {
        Module1.delete(this._ptr);
      }
      else
      {
        this.FinalizeNative();
      }
    }

    /// <summary>
    /// SuppressFinalize tells the runtime not to run a finalizer for this object once it has been
    /// disposed.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
  }
}
