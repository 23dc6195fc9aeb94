using UnityEngine;

/// <summary>
/// The stage screen: numbers its tiles 1..N each time it opens, so they follow the saved progress.
/// </summary>
public class StageSelect : MonoBehaviour
{
	[SerializeField]
	private StageButton[] _tiles;

	void OnEnable()
	{
		for (int i = 0; i < _tiles.Length; i++) {
			_tiles[i].setIndex(i + 1);
		}
	}
}
