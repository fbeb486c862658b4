// Stand-in for the native half of the mixed-mode assembly (its module class Module1):
// COM and Media Foundation answer S_OK, kernel32's Sleep and the C++ runtime's delete
// and string reset do their work in managed code. The real ones exist only on Windows.
using System.Runtime.InteropServices;
using System.Threading;

internal static unsafe class Module1
{
  internal static int CoInitializeEx(void* reserved, uint coInit)
  {
    return 0;
  }

  /// <summary>
  /// Always 0 here; real MFStartup can fail, for example on a version mismatch.
  /// </summary>
  internal static int MFStartup(uint version, uint flags)
  {
    return 0;
  }

  internal static int MFShutdown()
  {
    return 0;
  }

  internal static void CoUninitialize()
  {
  }

  internal static void Sleep(uint milliseconds)
  {
    Thread.Sleep((int) milliseconds);
  }

  internal static void delete(void* p)
  {
    Marshal.FreeHGlobal((System.IntPtr) p);
  }

  internal static void ResetBlock(CppStandard.NativeBlock* block, bool built, ulong newSize)
  {
    *block = default(CppStandard.NativeBlock);
  }
}
