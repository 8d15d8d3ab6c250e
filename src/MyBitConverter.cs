using System;

public class MyBitConverter
{
	/// <summary>
	/// Two upper-case hex digits a byte.
	/// </summary>
	public static string ByteArrayToHexString(byte[] _bytes)
	{
		return Convert.ToHexString(_bytes);
	}

	/// <summary>
	/// Reads hex digits (either case) back into bytes; null when the text isn't hex (odd length or
	/// another character).
	/// </summary>
	public static byte[] HexStringToBytes(string _hex)
	{
		if (_hex == null || _hex.Length % 2 != 0)
		{
			return null;
		}

		byte[] bytes = new byte[_hex.Length / 2];
		for (int i = 0; i < bytes.Length; i++)
		{
			int high = HexValue(_hex[i * 2]);
			int low = HexValue(_hex[i * 2 + 1]);
			if (high < 0 || low < 0)
			{
				return null;
			}
			bytes[i] = (byte)(high * 16 + low);
		}
		return bytes;
	}

	private static int HexValue(char _c)
	{
		if (_c >= '0' && _c <= '9') return _c - '0';
		if (_c >= 'A' && _c <= 'F') return _c - 'A' + 10;
		if (_c >= 'a' && _c <= 'f') return _c - 'a' + 10;
		return -1;
	}
}
