// Stand-in for the Xam.Plugin.SimpleAudioPlayer package (no registry here serves it): the members the app calls.
// The phone's speaker is this machine's console: Play says which sound it played.
using System;
using System.IO;

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer
    {
        bool Load(string fileName);
        void Play();
    }

    public static class CrossSimpleAudioPlayer
    {
        public static ISimpleAudioPlayer Current { get; } = new SimpleAudioPlayerImplementation();
    }

    class SimpleAudioPlayerImplementation : ISimpleAudioPlayer
    {
        string loadedFile;

        // True only when the file is among the app's assets (the head's Assets folder, copied beside the build).
        public bool Load(string fileName)
        {
            loadedFile = File.Exists(Path.Combine(AppContext.BaseDirectory, "Assets", fileName)) ? fileName : null;
            return loadedFile != null;
        }

        public void Play()
        {
            if (loadedFile != null)
                Console.WriteLine("sound: " + loadedFile);
        }
    }
}
