/*
 * Owns the COM and Media Foundation session for exporting video and playing sound. The constructor
 * starts both, and Destroy, reached through Dispose(true), deletes the exporter, player and player
 * delegate before shutting them down in reverse order. The audio format values are fixed constants
 * returned by static methods. Loading is tracked by a flag that OnTopologyReady sets and
 * WaitForSourceLoaded polls.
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

namespace VideoTool
{
  public partial class VideoExport : IDisposable
  {
    private unsafe MFExportVideoMP4* _exporter;
    private uint _videoWidth;
    private uint _videoHeight;
    private bool _sourceLoaded;
    private unsafe MFSoundPlayer* _player;
    private unsafe AudioPlayerDelegate* _playerDelegate;
    private bool _needPlayOnOpen;

    public static int SamplesPerSecond()
    {
      return 44100;
    }

    public static int BitsPerSample()
    {
      return 16;
    }

    public static int ChannelCount()
    {
      return 2;
    }

    public static int AverageBytesPerSecond()
    {
      return 16000;
    }

    public static int BlockAlign()
    {
      return 4;
    }

    public unsafe VideoExport()
    {
      this._exporter = null;
      this._videoWidth = 0U;
      this._videoHeight = 0U;
      // COM is initialized before Media Foundation starts, and Destroy undoes them in the opposite
      // order, calling MFShutdown before CoUninitialize.
      Module1.CoInitializeEx(null, 6U);
      Module1.MFStartup(131184U, 0U);
    }

    public bool IsSourceLoaded()
    {
      return this._sourceLoaded;
    }

    public bool WaitForSourceLoaded()
    {
      // Checks the flag up to 200 times with Sleep(5) between checks. It returns true on the first
      // check that finds the flag set, and false if the flag never turns on.
      for (int index = 0; index < 200; ++index)
      {
        if (this._sourceLoaded)
          return true;
        Module1.Sleep(5U);
      }
      return false;
    }

    public void OnTopologyReady(uint resourceID)
    {
      // resourceID is ignored; any call marks the source as loaded.
      _sourceLoaded = true;
    }

    private unsafe void Destroy()
    {
      // Each pointer is set to null right after it is deleted, so the fields never keep an address
      // that was handed to delete.
      Module1.delete(this._exporter);
      this._exporter = null;
      Module1.delete(this._player);
      this._player = null;
      Module1.delete(this._playerDelegate);
      this._playerDelegate = null;
      Module1.MFShutdown();
      Module1.CoUninitialize();
    }

    protected virtual void Dispose(bool dispose)
    {
      if (dispose)
      {
        this.Destroy();
      }
    }
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
  }
}
