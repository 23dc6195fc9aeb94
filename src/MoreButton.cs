/*
 * Handles buttons on the more-games screen: MORE opens the developer page, ICON opens the store
 * entry named by _packageName, and BACK, START or any other type returns to MainUI.
 */
using UnityEngine;

public class MoreButton : MonoBehaviour
{
	public UITexture _texture;
	public UITexture _Icon;
	public UITexture _gotit;
	[SerializeField]
	private moreBtnType btnType;
	public string _packageName;
	public enum moreBtnType {
		BACK,
		MORE,
		START,
		ICON
	};
	
	void OnClick() {
		
		switch (btnType) {
		case moreBtnType.MORE: 
			Plugins.DevPage();
			break;
			
		case moreBtnType.BACK: 
		default:
			UIScreenController.Instance.pushScreen("MainUI", false);
			break;
			
		case moreBtnType.ICON:
			Plugins.MoregamesGame(_packageName);
			break;
		}
		
		

	}
}
