/*
 * Gives a 32-byte native block a managed shape, plus a ZeroFill helper that hands a pointer to the
 * block on to Module1.ResetBlock.
 */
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

namespace CppStandard
{
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  [NativeCppClass]
  [UnsafeValueType]
  internal struct NativeBlock
  {
    private long _data;

    [SpecialName]
    public static unsafe void ZeroFill(NativeBlock* block)
    {
      // Passes true and 0 as the other two arguments; the block is addressed only through the
      // pointer and is not copied here.
      Module1.ResetBlock(block, true, 0UL);
    }
  }
}
