// Stand-in for the Plugin.SimpleAudioPlayer package (Xam.Plugin.SimpleAudioPlayer), which is not
// served here; the sound device is the phone's. One shared player opens the named clip among the
// app's clips (the Assets folder beside the program) and writes what it plays and stops.
using System;
using System.IO;

namespace Plugin.SimpleAudioPlayer
{
    public static class CrossSimpleAudioPlayer
    {
        public static SimpleAudioPlayer Current { get; } = new SimpleAudioPlayer();
    }

    public class SimpleAudioPlayer
    {
        string loaded;

        public bool Load(string fileName)
        {
            loaded = File.Exists(Path.Combine(AppContext.BaseDirectory, "Assets", fileName)) ? fileName : null;
            return loaded != null;
        }

        public void Play()
        {
            if (loaded != null)
                Console.WriteLine("Playing " + loaded);
        }

        public void Stop()
        {
            Console.WriteLine("Stopped");
        }
    }
}
