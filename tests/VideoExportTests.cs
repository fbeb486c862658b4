/*
 * Checks VideoExport's audio format arithmetic, its start-up and release, the cross-thread wait
 * for the source, the wait's timeout of about a second, and the HRESULT and text carried by its
 * exceptions.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace VideoTool.Tests
{
  public class VideoExportTests
  {
    [Fact]
    public void BlockAlignIsOneFrameOfAllChannels()
    {
      // With 2 channels of 16 bits, for instance, BlockAlign would have to be 4.
      Assert.Equal(VideoExport.ChannelCount() * VideoExport.BitsPerSample() / 8, VideoExport.BlockAlign());
    }

    [Fact]
    public void ExporterStartsAndIsReleased()
    {
      using (var export = new VideoExport())
      {
        Assert.False(export.IsSourceLoaded());
      }
    }

    [Fact]
    public void WaitForSourceLoadedSeesTopologyReadyFromAnotherThread()
    {
      using (var export = new VideoExport())
      {
        // The 50 ms delay lets the wait begin before the ready call arrives.
        var session = new Thread(() => { Thread.Sleep(50); export.OnTopologyReady(1); });
        session.Start();
        Assert.True(export.WaitForSourceLoaded());
        Assert.True(export.IsSourceLoaded());
        session.Join();
      }
    }

    [Fact]
    public void WaitForSourceLoadedGivesUpAfterAboutASecond()
    {
      using (var export = new VideoExport())
      {
        var clock = Stopwatch.StartNew();
        Assert.False(export.WaitForSourceLoaded());
        // The upper bound leaves room for slow scheduling.
        Assert.InRange(clock.ElapsedMilliseconds, 900, 5000);
      }
    }

    [Fact]
    public unsafe void ExceptionsNameTheirHResultAndCarryTheirText()
    {
      int hr = unchecked((int) 0xC00D36C4);
      VideoToolsException plain = Assert.ThrowsAny<VideoToolsException>(new Action(() => { throw new VideoExportException(hr); }));
      Assert.Equal(0xC00D36C4, plain.HR);
      Assert.Contains("0xC00D36C4", plain.Message);
      // Without text the custom message is empty, not null.
      Assert.Equal("", ((VideoExportException) plain).GetCustomMessage());
      // fixed pins the string so its char pointer stays valid during the call.
      fixed (char* text = "no source")
      {
        Assert.Equal("no source", new VideoExportException(hr, text).GetCustomMessage());
      }
    }
  }
}
