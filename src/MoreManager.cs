using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The games for the more-games screen: StreamingAssets/moregames.txt, a package name a line.
/// </summary>
public class MoreManager : Singleton<MoreManager>
{
	public bool isMoreViewOk()
	{
		string path = Path.Combine(Application.streamingAssetsPath, "moregames.txt");
		return File.Exists(path) && File.ReadAllLines(path).Any(line => line.Trim().Length > 0);
	}
}
