/*
 * Converts a float to its four bytes and back with BitConverter.
 */
using System;

public static class SBUtils
{
	public static byte[] GetByte(float value)
	{
		return BitConverter.GetBytes(value);
	}

	public static float GetFloat(byte[] bytes)
	{
		return BitConverter.ToSingle(bytes, 0);
	}
}
