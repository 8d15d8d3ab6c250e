using System;
using System.Text;

public class md5
{
	/// <summary>
	/// The MD5 hash of the text's UTF-8 bytes, as 32 lower-case hex digits.
	/// </summary>
	public static string MD5(string _text)
	{
		return Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(_text)));
	}
}
