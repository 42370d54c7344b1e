// Stand-in for the Unity engine: UnityEngine.Resources and the assets it loads. Art and prefabs are not
// rebuilt: a GameObject, Sprite or AudioClip is a blank placeholder named after the path's last part. A
// TextAsset is read from the Resources folder that the game ships beside the program.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            var asset = new T();
            asset.name = Path.GetFileName(path);
            if (asset is TextAsset text)
                text.text = File.ReadAllText(Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path)), asset.name + ".*")[0]);
            if (asset is GameObject prefab)
                prefab.transform.Detach();
            return asset;
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public static class Random
    {
        private static readonly System.Random Source = new System.Random();

        // An int from min, included, to max, excluded.
        public static int Range(int min, int max)
        {
            return Source.Next(min, max);
        }
    }
}
