/*
 * Turns on the wait progress object that Scene.Build wires in.
 */
using UnityEngine;

public class ContinuePopup : MonoBehaviour
{
	[SerializeField]
	private GameObject _waitProgress;

	public void showWaitProgress()
	{
		_waitProgress.SetActive(true);
	}
}
