/*
 * Keeps a list of objects and, on Dispose, disposes each one that implements IDisposable.
 */
using System;
using System.Collections.Generic;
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
  internal class marshal_context : IDisposable
  {
    /// <summary>
    /// Readonly stops the field from being reassigned, but code in the assembly can still add and
    /// remove entries.
    /// </summary>
    internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

    private void CleanUp()
    {
      // Walks the list from first to last; the as-cast skips entries that do not implement
      // IDisposable, including null ones.
      foreach (object _current_clean_up_item in _clean_up_list )
      {
        var current_clean_up_item = _current_clean_up_item as IDisposable;
        if (current_clean_up_item != null)
        {
          current_clean_up_item.Dispose();
        }
      }
    }

    protected virtual void Dispose(bool dispose)
    {
      if (dispose)
      {
        this.CleanUp();
      }
    }
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    public class ContextScope
    {
    }
  }
}
