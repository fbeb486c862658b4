/*
 * Defines an empty, serializable exception type that carries only what Exception itself holds,
 * with no message or data of its own.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Policy;
using System.Security.Authentication.ExtendedProtection;

namespace b
{
  [Serializable]
  internal class OpenMPWithMultipleAppdomainsException : Exception
  {
    /// <summary>
    /// Deserialization calls this constructor, and Exception restores its own fields from info.
    /// </summary>
    protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public OpenMPWithMultipleAppdomainsException()
    {
    }
  }
}
