/*
 * Builds a VideoExport, prints its audio format, then has a background thread sleep for the
 * optional delay and call OnTopologyReady(1) while the main thread blocks in WaitForSourceLoaded
 * and prints what it returns.
 */
using System;
using System.Threading;
using VideoTool;

namespace VideoToolExample
{
  internal static class Program
  {
    // VideoToolExample [delay-ms]: the media session reports the source ready after delay-ms.
    private static void Main(string[] args)
    {
      int delay = args.Length > 0 ? int.Parse(args[0]) : 0;
      using (var export = new VideoExport())
      {
        Console.WriteLine("Audio: {0} Hz, {1} bits, {2} channels, {3} bytes/s, block align {4}",
          VideoExport.SamplesPerSecond(), VideoExport.BitsPerSample(), VideoExport.ChannelCount(),
          VideoExport.AverageBytesPerSecond(), VideoExport.BlockAlign());
        var session = new Thread(() => { Thread.Sleep(delay); export.OnTopologyReady(1); });
        // Lets the process exit even while this thread is still sleeping.
        session.IsBackground = true;
        session.Start();
        Console.WriteLine("Source loaded: {0}", export.WaitForSourceLoaded());
      }
    }
  }
}
