/*
 * Passes a click to its CrossPopup. CROSS_OK calls clickPopup, while CANCEL and any value not
 * listed fall through to backKey.
 */
using UnityEngine;

public class CrossButton : MonoBehaviour {
	
	[SerializeField]
	private CrossPopup _popup;
	
	[SerializeField]
	private CrossButtonType _type;
	private enum CrossButtonType
	{
		CANCEL,
		CROSS_OK
	}
	
	void OnClick()
	{
		switch(_type)
		{
		case CrossButtonType.CANCEL:
		default:
			_popup.backKey();
			break;
			
		case CrossButtonType.CROSS_OK:
			_popup.clickPopup();
			break;
		}
	}
}
