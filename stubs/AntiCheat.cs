// Stand-in for the Anti-Cheat Toolkit (CodeStage.AntiCheat): a replacement that does the real work, holding only what
// src/ calls.
//  - ObscuredInt: an int kept hidden in memory (XOR'ed with a random per-instance key); converts to and from int both
//    ways, prints as its value, takes part in arithmetic and comparisons through int, and has ++ and --.
//  - ObscuredPrefs: the game's save store. Each value lives in UnityEngine.PlayerPrefs under an encoded key (a keyed
//    hash of the plain key, never the plain key) as an encoded string: format version, type tag, value, device id and
//    a checksum (keyed HMAC over the plain key and all of these), XOR'ed with a pad derived from the plain key and
//    base64'ed. A player can neither read it nor edit it by hand, nor move a value to another key: a value whose
//    checksum fails, or that was stored as another type, reads as if never set (0, 0f, "" or false).
//    Every value carries the id of the device that wrote it (private to this class, derived from the machine and user
//    name). lockToDevice decides what is read back: None reads any valid value; Strict does not read back a value
//    written on another device (the default is returned).
//  - DeviceLockLevel: None, Strict.
using System;
using System.Security.Cryptography;
using System.Text;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	/// <summary>An int kept XOR'ed with a random per-instance key, so its plain value is never in memory.</summary>
	public struct ObscuredInt
	{
		private int currentCryptoKey;
		private int hiddenValue;

		private ObscuredInt(int value)
		{
			currentCryptoKey = NewCryptoKey();
			hiddenValue = value ^ currentCryptoKey;
		}

		private static int NewCryptoKey()
		{
			int key = 0;
			while (key == 0)
				key = System.Random.Shared.Next(int.MinValue, int.MaxValue);
			return key;
		}

		private int InternalDecrypt()
		{
			// default(ObscuredInt) has key 0 and hidden 0, which decrypts to 0
			return hiddenValue ^ currentCryptoKey;
		}

		public static implicit operator ObscuredInt(int value)
		{
			return new ObscuredInt(value);
		}

		public static implicit operator int(ObscuredInt value)
		{
			return value.InternalDecrypt();
		}

		public static ObscuredInt operator ++(ObscuredInt input)
		{
			return new ObscuredInt(unchecked(input.InternalDecrypt() + 1));
		}

		public static ObscuredInt operator --(ObscuredInt input)
		{
			return new ObscuredInt(unchecked(input.InternalDecrypt() - 1));
		}

		public override string ToString()
		{
			return InternalDecrypt().ToString();
		}
	}

	/// <summary>What ObscuredPrefs reads back of values written on another device.</summary>
	public enum DeviceLockLevel
	{
		/// <summary>Values are read back whichever device wrote them.</summary>
		None,
		/// <summary>Only values written on this device are read back.</summary>
		Strict
	}

	/// <summary>PlayerPrefs with values a player can neither read nor edit by hand.</summary>
	public static class ObscuredPrefs
	{
		/// <summary>What is read back of values written on another device (StartScript sets Strict).</summary>
		public static DeviceLockLevel lockToDevice = DeviceLockLevel.None;

		private const byte FormatVersion = 1;
		private const byte TagInt = 1;
		private const byte TagFloat = 2;
		private const byte TagString = 3;
		private const byte TagBool = 4;
		private const int DeviceIdLength = 4;
		private const int ChecksumLength = 12;

		private static readonly byte[] keySecret = Encoding.UTF8.GetBytes("Queeb.ObscuredPrefs.key.7c1f93a2e05b");
		private static readonly byte[] padSecret = Encoding.UTF8.GetBytes("Queeb.ObscuredPrefs.pad.4d8e61b07f29");
		private static readonly byte[] macSecret = Encoding.UTF8.GetBytes("Queeb.ObscuredPrefs.mac.b35a0c9e18d4");

		private static byte[] deviceId;

		/// <summary>Works out this device's id now rather than at the first read or write.</summary>
		public static void ForceLockToDeviceInit()
		{
			DeviceId();
		}

		/// <summary>Kept for the callers: every Set goes to PlayerPrefs at once, so there is nothing left to write.</summary>
		public static void Save()
		{
		}

		public static void SetInt(string key, int value)
		{
			Write(key, TagInt, BitConverter.GetBytes(value));
		}

		public static int GetInt(string key)
		{
			byte[] data = Read(key, TagInt);
			if (data == null || data.Length != 4)
				return 0;
			return BitConverter.ToInt32(data, 0);
		}

		public static void SetFloat(string key, float value)
		{
			Write(key, TagFloat, BitConverter.GetBytes(BitConverter.SingleToInt32Bits(value)));
		}

		public static float GetFloat(string key)
		{
			byte[] data = Read(key, TagFloat);
			if (data == null || data.Length != 4)
				return 0f;
			return BitConverter.Int32BitsToSingle(BitConverter.ToInt32(data, 0));
		}

		public static void SetString(string key, string value)
		{
			Write(key, TagString, Encoding.UTF8.GetBytes(value ?? ""));
		}

		public static string GetString(string key)
		{
			byte[] data = Read(key, TagString);
			if (data == null)
				return "";
			return Encoding.UTF8.GetString(data);
		}

		public static void SetBool(string key, bool value)
		{
			Write(key, TagBool, new byte[] { value ? (byte)1 : (byte)0 });
		}

		public static bool GetBool(string key)
		{
			byte[] data = Read(key, TagBool);
			if (data == null || data.Length != 1)
				return false;
			return data[0] == 1;
		}

		// ---- encoding ----

		private static byte[] DeviceId()
		{
			if (deviceId == null)
			{
				string source = Environment.MachineName + "\n" + Environment.UserName;
				byte[] hash = HMACSHA256.HashData(macSecret, Encoding.UTF8.GetBytes("device\n" + source));
				deviceId = new byte[DeviceIdLength];
				Array.Copy(hash, deviceId, DeviceIdLength);
			}
			return deviceId;
		}

		private static string EncodedKey(string key)
		{
			byte[] hash = HMACSHA256.HashData(keySecret, Encoding.UTF8.GetBytes(key));
			return "ACTk_" + Convert.ToHexString(hash, 0, 16);
		}

		private static byte[] Checksum(string key, byte[] body, int bodyLength)
		{
			byte[] keyBytes = Encoding.UTF8.GetBytes(key);
			byte[] message = new byte[4 + keyBytes.Length + bodyLength];
			BitConverter.GetBytes(keyBytes.Length).CopyTo(message, 0);
			keyBytes.CopyTo(message, 4);
			Array.Copy(body, 0, message, 4 + keyBytes.Length, bodyLength);
			byte[] hash = HMACSHA256.HashData(macSecret, message);
			byte[] checksum = new byte[ChecksumLength];
			Array.Copy(hash, checksum, ChecksumLength);
			return checksum;
		}

		private static void ApplyPad(string key, byte[] data)
		{
			byte[] pad = HMACSHA256.HashData(padSecret, Encoding.UTF8.GetBytes(key));
			for (int i = 0; i < data.Length; i++)
				data[i] ^= (byte)(pad[i % pad.Length] + (i / pad.Length) * 31);
		}

		// record: [version][type tag][value ...][device id (4)][checksum (12)]
		private static void Write(string key, byte tag, byte[] value)
		{
			byte[] device = DeviceId();
			int bodyLength = 2 + value.Length + DeviceIdLength;
			byte[] record = new byte[bodyLength + ChecksumLength];
			record[0] = FormatVersion;
			record[1] = tag;
			value.CopyTo(record, 2);
			device.CopyTo(record, 2 + value.Length);
			Checksum(key, record, bodyLength).CopyTo(record, bodyLength);
			ApplyPad(key, record);
			UnityEngine.PlayerPrefs.SetString(EncodedKey(key), Convert.ToBase64String(record));
		}

		// The value's bytes, or null when the key was never set, the record fails its checksum, holds another type,
		// or was written on another device while lockToDevice is Strict.
		private static byte[] Read(string key, byte tag)
		{
			string encodedKey = EncodedKey(key);
			if (!UnityEngine.PlayerPrefs.HasKey(encodedKey))
				return null;
			string stored = UnityEngine.PlayerPrefs.GetString(encodedKey);
			if (string.IsNullOrEmpty(stored))
				return null;

			byte[] record;
			try
			{
				record = Convert.FromBase64String(stored);
			}
			catch (FormatException)
			{
				return null;
			}
			if (record.Length < 2 + DeviceIdLength + ChecksumLength)
				return null;

			ApplyPad(key, record);
			int bodyLength = record.Length - ChecksumLength;
			byte[] expected = Checksum(key, record, bodyLength);
			if (!new ReadOnlySpan<byte>(record, bodyLength, ChecksumLength).SequenceEqual(expected))
				return null;
			if (record[0] != FormatVersion || record[1] != tag)
				return null;

			int valueLength = bodyLength - 2 - DeviceIdLength;
			if (lockToDevice != DeviceLockLevel.None)
			{
				byte[] device = DeviceId();
				for (int i = 0; i < DeviceIdLength; i++)
				{
					if (record[2 + valueLength + i] != device[i])
						return null;
				}
			}

			byte[] value = new byte[valueLength];
			Array.Copy(record, 2, value, 0, valueLength);
			return value;
		}
	}
}
