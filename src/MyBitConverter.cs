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
		try
		{
			return Convert.FromHexString(_hex);
		}
		catch (FormatException)
		{
			return null;
		}
	}
}
