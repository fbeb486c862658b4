/*
 * Checks each interop helper: marshal_context disposing its clean-up list, StringMarshaler's wide
 * copy, UnmanagedPointerHolder releasing its block, NativeBlock.ZeroFill, and a
 * module-uninitializer handler firing on AppDomain unload. The pointer check reads glibc's
 * mallinfo2.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using msclr.interop;
using Xunit;

namespace VideoTool.Tests
{
  public class InteropTests
  {
    private class Recorder : IDisposable
    {
      public bool Disposed;
      public void Dispose() { Disposed = true; }
    }

    [Fact]
    public void MarshalContextDisposesItsCleanUpList()
    {
      var first = new Recorder();
      var second = new Recorder();
      var context = new marshal_context();
      context._clean_up_list.AddLast(first);
      // A non-disposable entry sits between the two recorders, so the assertion requires Dispose
      // to pass over it and still reach the second.
      context._clean_up_list.AddLast("not disposable");
      context._clean_up_list.AddLast(second);
      context.Dispose();
      Assert.True(first.Disposed && second.Disposed);
    }

    [Fact]
    public unsafe void StringMarshalerCopiesToANativeWideString()
    {
      char* native;
      using (new StringMarshaler(&native, "Vidéo ✓"))
      {
        // new string(char*) reads UTF-16 up to a null char, so the accented text and its
        // terminator are both checked before the marshaler is disposed.
        Assert.Equal("Vidéo ✓", new string(native));
      }
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct MallInfo2
    {
      public UIntPtr Arena, Ordblks, Smblks, Hblks, Hblkhd, Usmblks, Fsmblks, Uordblks, Fordblks, Keepcost;
    }

    [DllImport("libc")]
    private static extern MallInfo2 mallinfo2();

    [Fact]
    public void UnmanagedPointerHolderFreesItsPointer()
    {
      const int size = 64 << 20; // above glibc's largest mmap threshold, so freeing unmaps it
      var holder = new UnmanagedPointerHolder();
      // Mono's reflection can't set a pointer field, so the private _ptr is set through IL.
      var setPointer = new DynamicMethod("SetPointer", null, new[] { typeof(UnmanagedPointerHolder), typeof(IntPtr) }, typeof(UnmanagedPointerHolder), true);
      ILGenerator il = setPointer.GetILGenerator();
      il.Emit(OpCodes.Ldarg_0);
      il.Emit(OpCodes.Ldarg_1);
      il.Emit(OpCodes.Stfld, typeof(UnmanagedPointerHolder).GetField("_ptr", BindingFlags.NonPublic | BindingFlags.Instance));
      il.Emit(OpCodes.Ret);
      setPointer.Invoke(null, new object[] { holder, Marshal.AllocHGlobal(size) });
      // Hblkhd counts bytes in mmapped blocks; the 67,108,864-byte allocation is among them, so
      // after Dispose the count must fall by at least that much.
      ulong mapped = (ulong) mallinfo2().Hblkhd;
      holder.Dispose();
      Assert.True((ulong) mallinfo2().Hblkhd <= mapped - size);
    }

    [Fact]
    public unsafe void ZeroFillClearsTheWholeBlock()
    {
      byte* block = stackalloc byte[32];
      for (int i = 0; i < 32; ++i)
        block[i] = 0xAB;
      // All 32 bytes start as 0xAB and each must read zero afterwards.
      CppStandard.NativeBlock.ZeroFill((CppStandard.NativeBlock*) block);
      for (int i = 0; i < 32; ++i)
        Assert.Equal(0, block[i]);
    }

    /// <summary>
    /// Runs inside the child domain through DoCallBack, which takes no arguments, so the marker
    /// path arrives through the domain's data slot.
    /// </summary>
    private static void RegisterMarker()
    {
      string marker = (string) AppDomain.CurrentDomain.GetData("marker");
      b.ModuleUninitializer._ModuleUninitializer.AddHandler((s, e) => File.WriteAllText(marker, "unloaded"));
    }

    [Fact]
    public void ModuleUninitializerRunsHandlersWhenTheDomainUnloads()
    {
      string marker = Path.GetTempFileName();
      // GetTempFileName creates the file; deleting it means only the handler can make it exist
      // again.
      File.Delete(marker);
      AppDomain domain = AppDomain.CreateDomain("unload", null, AppDomain.CurrentDomain.SetupInformation);
      domain.SetData("marker", marker);
      domain.DoCallBack(RegisterMarker);
      AppDomain.Unload(domain);
      Assert.True(File.Exists(marker));
      File.Delete(marker);
    }
  }
}
