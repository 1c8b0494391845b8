/*
 * String helpers: parse "(x,y,z)" or "x,y,z" into a Vector3, and test a string against a set of
 * exact values.
 */
using UnityEngine;
using System;
using System.Linq;

public static class StringExtension
{

	public static Vector3 ToVector3(this string s)
	{
		if (s.StartsWith("(") && s.EndsWith(")"))
		{
			s = s.Substring(1, s.Length - 2);
		}

		string[] sArray = s.Split(',');

		return new Vector3(
			float.Parse(sArray[0]),
			float.Parse(sArray[1]),
			float.Parse(sArray[2]));
	}
	public static Boolean Contains(this string s, char[] delimiter, string key)
	{
		// Returns true when key equals, case-sensitively, one of the non-empty parts of s. For
		// example, "a,,b" split on ',' with key "b" gives true.
		string[] sArray = s.Split (delimiter, StringSplitOptions.RemoveEmptyEntries);
		return key.Contains (sArray);
	}
	public static Boolean Contains(this string s, string[] array)
	{
		for(int i=0; i<array.Length; i++)
		{
			if (s.Equals (array [i]))
				return true;
		}
		return false;
	}
}
