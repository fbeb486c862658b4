/*
 * Collects EventHandler callbacks in one shared stack and runs them when the application domain
 * unloads or the process exits. The static constructor creates the lock object first and then the
 * single instance. That instance's private constructor subscribes SingletonDomainUnload to both
 * AppDomain events. AddHandler pushes handlers under the lock, and SingletonDomainUnload later
 * takes the same lock and calls each stored handler with the event's own source and arguments.
 * Because the base class is a Stack, handlers run newest first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Threading;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Policy;
using System.Security.Authentication.ExtendedProtection;

namespace b
{
  internal class ModuleUninitializer : Stack
  {
    /// <summary>
    /// Shared by AddHandler and SingletonDomainUnload, so a push cannot interleave with the walk
    /// over the stack.
    /// </summary>
    private static object @lock;
    internal static ModuleUninitializer _ModuleUninitializer;

    [SecuritySafeCritical]
    internal void AddHandler(EventHandler handler)
    {
      // Turns true only once Monitor.Enter has taken the lock, so the finally block releases the
      // lock only if it is actually held.
      bool flag = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(@lock, ref flag);
        // Prepares the handler in advance so it can be invoked from the constrained region during
        // unload.
        RuntimeHelpers.PrepareDelegate(handler);
        this.Push(handler);
      }
      finally
      {
        if (flag)
          Monitor.Exit(@lock);
      }
    }

    [SecurityCritical]
    static ModuleUninitializer()
    {
      // The lock is assigned before the instance is built, so it exists before any AddHandler call
      // can reach it.
      ModuleUninitializer.@lock = new object();
      ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
    }

    [SecuritySafeCritical]
    private ModuleUninitializer()
    {
      EventHandler eventHandler = new EventHandler(this.SingletonDomainUnload);
      AppDomain.CurrentDomain.DomainUnload += eventHandler;
      AppDomain.CurrentDomain.ProcessExit += eventHandler;
    }

    [PrePrepareMethod]
    [SecurityCritical]
    private void SingletonDomainUnload(object source, EventArgs arguments)
    {
      bool flag = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(ModuleUninitializer.@lock, ref flag);
        IEnumerator enumerator = this.GetEnumerator();
        try
        {
          // Stack enumeration goes from top to bottom: if A and then B were added, B runs before
          // A. An exception from a handler leaves the loop, so the handlers below it are not
          // called, but both finally blocks still run.
          while (enumerator.MoveNext())
            ((EventHandler) enumerator.Current)(source, arguments);
        }
        finally
        {
          IDisposable disposable = enumerator as IDisposable;
          if (disposable != null)
            disposable.Dispose();
        }
      }
      finally
      {
        if (flag)
          Monitor.Exit(ModuleUninitializer.@lock);
      }
    }
  }
}
