// Stand-in for the engine's Resources: Load reads a TextAsset from a file under the Resources folder
// beside the program (the tests copy their missions there); any other asset that has no file is a
// blank placeholder named after its path (a texture, clip, shader or font; an untyped load gives a prefab,
// or a texture or shader by its folder: Visual.cs).
// A placeholder texture is 64x64, so what the menus draw with it can be seen and clicked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static partial class Resources
    {
        private static readonly Dictionary<(string, Type), Object> Placeholders = new Dictionary<(string, Type), Object>();

        internal static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            string file = FindFile(path);
            if (file != null && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
            {
                return new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
            }

            if (systemTypeInstance == typeof(TextAsset))
            {
                return null;
            }

            Type type = systemTypeInstance == typeof(Object) ? UntypedAsset(path) : systemTypeInstance;
            if (!Placeholders.TryGetValue((path, type), out Object placeholder) || placeholder == null)
            {
                placeholder = Blank(path, type);
                Placeholders[(path, type)] = placeholder;
            }

            return placeholder;
        }

        private const int PlaceholderSize = 64;

        private static Object Blank(string path, Type type)
        {
            if (type == typeof(GameObject))
            {
                return new GameObject(Path.GetFileName(path), false);
            }

            if (typeof(Texture).IsAssignableFrom(type))
            {
                return new Texture2D(PlaceholderSize, PlaceholderSize) { name = path };
            }

            if (typeof(ScriptableObject).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) != null)
            {
                var asset = (Object)Activator.CreateInstance(type, true);
                asset.name = path;
                return asset;
            }

            return null;
        }

        private static string FindFile(string path)
        {
            string full = Path.Combine(Root, path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir))
            {
                return null;
            }

            string name = Path.GetFileName(full);
            return Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name || Path.GetFileName(f) == name);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            var operation = new AsyncOperation();
            operation.Complete();
            return operation;
        }
    }

    public partial class ScriptableObject : Object
    {
    }
}
