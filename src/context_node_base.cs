/*
 * Base class of the marshaling helpers, holding only a static flag set to true.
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

namespace msclr.interop
{
  internal class context_node_base
  {
    /// <summary>
    /// Static, so every subclass sees one shared value.
    /// </summary>
    public static bool _Needs_Context = true;
  }
}
