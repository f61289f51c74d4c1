// Stand-in for Ultimate Mobile's UM_ShareUtility (share to Facebook / Twitter): holds only what src/ calls. The share
// services are not rebuilt: a share has nothing to do, so each call only records the shared text, in order, in
// FacebookShared or TwitterShared (public static lists for tests to read; each launch starts them empty). Whether a
// picture came with the text is not recorded.
using System.Collections.Generic;

public static class UM_ShareUtility
{
	/// <summary>Texts shared to Facebook, oldest first.</summary>
	public static List<string> FacebookShared = new List<string>();
	/// <summary>Texts shared to Twitter, oldest first.</summary>
	public static List<string> TwitterShared = new List<string>();

	public static void FacebookShare(string text)
	{
		FacebookShared.Add(text);
	}

	public static void FacebookShare(string text, UnityEngine.Texture2D picture)
	{
		FacebookShared.Add(text);
	}

	public static void TwitterShare(string text)
	{
		TwitterShared.Add(text);
	}

	public static void TwitterShare(string text, UnityEngine.Texture2D picture)
	{
		TwitterShared.Add(text);
	}
}
