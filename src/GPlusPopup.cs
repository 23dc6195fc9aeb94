/*
 * A setSlideOut message closes this popup through UIScreenController.
 */
using UnityEngine;

public class GPlusPopup : MonoBehaviour
{
	void setSlideOut()
	{
		UIScreenController.Instance.closePopup("GPlusPopup");
	}
}
