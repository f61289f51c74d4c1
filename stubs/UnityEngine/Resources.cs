// Part of the stand-in of the Unity engine: assets loaded from the "Resources" folder beside the running assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public sealed class TextAsset : Object
	{
		internal string content = "";

		internal TextAsset() { }

		public string text { get { return content; } }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object found;
			if (!cache.TryGetValue(path, out found) || !Object.Alive(found))
			{
				found = LoadFile(path);
				if (found == null) return null;
				cache[path] = found;
			}
			// The first file named path, in ordinal order, is loaded and cached whatever type is
			// asked for, so a type mismatch gives null here instead of Unity's search for a
			// same-named asset of that type.
			return systemTypeInstance == null || systemTypeInstance.IsInstanceOfType(found) ? found : null;
		}

		static Object LoadFile(string path)
		{
			string root = Path.Combine(AppContext.BaseDirectory, "Resources");
			string dir = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
			string name = Path.GetFileName(path);
			if (!Directory.Exists(dir)) return null;
			string[] files = Directory.GetFiles(dir);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files)
			{
				if (Path.GetFileNameWithoutExtension(file) != name) continue;
				Object o = Read(file);
				if (o == null) continue;
				o.name = name;
				return o;
			}
			return null;
		}

		static Object Read(string file)
		{
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".wav": return ReadWav(File.ReadAllBytes(file));
				case ".png":
				case ".jpg":
				// Image files give an empty Texture2D without reading the file, while Unity loads
				// the image data.
				case ".jpeg": return new Texture2D();
				case ".txt":
				case ".bytes":
				case ".json": return new TextAsset { content = File.ReadAllText(file) };
				default: return null;
			}
		}

		// RIFF/WAVE: "fmt " gives the sample rate and byte rate, "data" gives the size; length = data bytes / byte rate.
		static AudioClip ReadWav(byte[] d)
		{
			var clip = new AudioClip();
			if (d.Length < 12 || Encoding.ASCII.GetString(d, 0, 4) != "RIFF" || Encoding.ASCII.GetString(d, 8, 4) != "WAVE") return clip;
			int byteRate = 0;
			long dataSize = 0;
			for (int pos = 12; pos + 8 <= d.Length;)
			{
				string id = Encoding.ASCII.GetString(d, pos, 4);
				long size = (uint)BitConverter.ToInt32(d, pos + 4);
				if (id == "fmt " && pos + 20 <= d.Length)
				{
					clip.freq = BitConverter.ToInt32(d, pos + 12);
					byteRate = BitConverter.ToInt32(d, pos + 16);
				}
				else if (id == "data") dataSize = Math.Min(size, d.Length - pos - 8);
				pos += 8 + (int)Math.Min(size + (size & 1), int.MaxValue - pos - 8);
			}
			clip.seconds = byteRate > 0 ? (float)((double)dataSize / byteRate) : 0f;
			return clip;
		}
	}
}
