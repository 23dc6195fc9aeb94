/*
 * Forwards a confirmation-popup click to _target as btnYes, btnNo, btnOk or btnMore. When no
 * target is set, the click is ignored.
 */
using UnityEngine;

public class SelectButton : MonoBehaviour
{
	[SerializeField] 
	private BTN_TYPE	_btnType;
	private enum BTN_TYPE {
		NONE,
		YES,
		NO,
		OK,
		MORE
	};
		
	[SerializeField]
	private GameObject _target;

	
	void OnClick()
	{
		if (_target == null) return;
		
		switch (_btnType) {
		// default shares the YES branch, so NONE also sends btnYes.
		default:
		case BTN_TYPE.YES:
			_target.SendMessage("btnYes", SendMessageOptions.DontRequireReceiver);
			break;
		case BTN_TYPE.NO:
			_target.SendMessage("btnNo", SendMessageOptions.DontRequireReceiver);
			SoundManager.Instance.playSound(SoundID.NO);
			break;
		case BTN_TYPE.OK:
			_target.SendMessage("btnOk", SendMessageOptions.DontRequireReceiver);
			break;
		case BTN_TYPE.MORE:
			_target.SendMessage("btnMore", SendMessageOptions.DontRequireReceiver);
			break;
		}

	}
}
