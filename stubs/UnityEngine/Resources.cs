// Stand-in for the Unity engine, which is not part of this project: assets read from the Resources
// folder beside the program. There is no audio device: sound plays nothing.
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>
        /// The file _path with its extension: .xml or .txt gives a TextAsset, .png a Texture2D, .wav an
        /// AudioClip, each named after its file; null where there is none.
        /// </summary>
        public static Object Load(string _path)
        {
            foreach (string extension in new[] { ".xml", ".txt", ".png", ".wav" })
            {
                string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", _path + extension);
                if (File.Exists(file))
                {
                    Object asset = extension == ".png" ? new Texture2D() : extension == ".wav" ? new AudioClip()
                        : (Object)new TextAsset { text = File.ReadAllText(file) };
                    asset.name = Path.GetFileName(_path);
                    return asset;
                }
            }
            return null;
        }

        public static void UnloadUnusedAssets()
        {
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class Texture2D : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip _clip)
        {
        }
    }
}
