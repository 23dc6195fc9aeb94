using UnityEngine;

/// <summary>
/// Offers one of the maker's games; OK opens its store page.
/// </summary>
public class CrossPopup : MonoBehaviour
{
	[SerializeField]
	private string _packageName;

	public void backKey()
	{
		UIScreenController.Instance.closePopup("CrossPopup");
	}

	public void clickPopup()
	{
		Plugins.MoregamesGame(_packageName);
		backKey();
	}
}
