/*
 * Declares fixed-size value types that stand in for native C++ data, with the byte count set by
 * the StructLayout Size rather than by the fields. Each struct names only one int or long field,
 * and any bytes of its Size beyond that field have no name. As a result, sizeof, pointer
 * arithmetic and copies all cover the whole native size. The long-field records also carry
 * UnsafeValueType, which flags them as holding an unmanaged buffer that may overflow. The other
 * types are fixed 4-byte and 8-byte shapes named after Windows handles, COM and Media Foundation
 * interfaces, and video and sound helpers; VideoExport holds pointers to three of them.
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

/// <summary>
/// Example of the size rule: the 8-byte long covers the first bytes, and Size = 118 makes the
/// struct 118 bytes long, leaving 110 unnamed bytes past the field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 118)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord118
{
  /// <summary>
  /// No field covers the bytes after this one, so they can be reached only through the struct's
  /// address.
  /// </summary>
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 130)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord130
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 134)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord134
{
  private long _data;
}

/// <summary>
/// Sizes in this series run from 31 to 134 bytes and need not be multiples of the 8-byte field; the
/// types differ only in Size and name.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 31)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord31
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 33)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord33
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 35)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord35
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord36
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 37)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord37
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 38)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord38
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 39)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord39
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord40
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 41)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord41
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 42)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord42
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 43)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord43
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 45)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord45
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 47)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord47
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 49)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord49
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 50)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord50
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 51)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord51
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 52)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord52
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 58)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord58
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 62)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord62
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 65)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeRecord65
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 66)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord66
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 67)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord67
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 68)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeRecord68
{
  private long _data;
}

/// <summary>
/// From here on the records use a 4-byte int and drop UnsafeValueType; NativeRecord20 spans 20
/// bytes, 16 of them past the field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeRecord20
{
  private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct NativeRecord44
{
  private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct NativeRecord12
{
  private int _data;
}

/// <summary>
/// Has the same 20-byte layout as NativeRecord20 but is a separate type, so a pointer to one
/// converts to a pointer to the other only by an explicit cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeSlot20
{
  private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct NativeRecord28
{
  private int _data;
}

/// <summary>
/// Matches NativeRecord36 in size only: that type holds a long and carries UnsafeValueType, while
/// this one holds an int.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct NativeSlot36
{
  private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct NativeSlot44
{
  private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct NativeSlot12
{
  private int _data;
}

/// <summary>
/// Is 64 bytes overall and declares the 32-byte EHParameters inside it as a type. The nested type
/// is not a field, so it adds nothing to the 64.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct EHExceptionRecord
{
  private long _data;

  /// <summary>
  /// Is public but nested in an internal struct, so it is still reachable only inside the assembly;
  /// CLSCompliant(false) keeps compliance checks off for it.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  [NativeCppClass]
  [CLSCompliant(false)]
  public struct EHParameters
  {
    private long _data;
  }
}

/// <summary>
/// The handle-named types are exactly 4 bytes, so the int field fills them and no unnamed bytes
/// follow.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HDC__
{
  private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HINSTANCE__
{
  private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HKEY__
{
  private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HRSRC__
{
  private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HWND__
{
  private int _data;
}

/// <summary>
/// The interface-named types from here on are 8 bytes, filled exactly by the long field, with no
/// bytes beyond it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICLRRuntimeHost
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICatRegister
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IConnectionPoint
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IConnectionPointContainer
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICorRuntimeHost
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IDispatch
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IErrorInfo
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IGlobalInterfaceTable
{
  private long _data;
}

/// <summary>
/// The IMF-prefixed group shares the same 8-byte shape. Only their names tell the types apart,
/// which keeps pointers to different ones from mixing without a cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFActivate
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFAsyncCallback
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFAsyncResult
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFAttributes
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFAudioStreamVolume
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFByteStream
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFClock
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFCollection
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFMediaBuffer
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFMediaEvent
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFMediaEventGenerator
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFMediaSession
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFMediaSource
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFMediaType
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFMediaTypeHandler
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFPresentationClock
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFPresentationDescriptor
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFSample
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFSinkWriter
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFSoundPlayerDelegate
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFSourceReader
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFSourceResolver
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFStreamDescriptor
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFTopology
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IMFTopologyNode
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IObjectWithSite
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IPersistStream
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IPropertyStore
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IRegistrar
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IRegistrarBase
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ISequentialStream
{
  private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IStream
{
  private long _data;
}

/// <summary>
/// VideoExport keeps a pointer of this type in _exporter and passes it to Module1.delete in
/// Destroy.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct MFExportVideoMP4
{
  private long _data;
}

/// <summary>
/// VideoExport holds a pointer of this type as _player and deletes it in Destroy.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct MFSoundPlayer
{
  private long _data;
}

/// <summary>
/// VideoExport holds a pointer of this type as _playerDelegate and deletes it last of the three,
/// just before MFShutdown.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AudioPlayerDelegate
{
  private long _data;
}
