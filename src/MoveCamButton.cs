/*
 * Drives the camera-adjust popup. Clicks either close the popup (OK) or zero the camera offset
 * (RESET). Pressing or releasing a direction or drag button is forwarded to _target as a Press or
 * Release message carrying the button's name.
 */
using UnityEngine;

public class MoveCamButton : MonoBehaviour
{
	[SerializeField]
	private GameObject	_target;
			
	[SerializeField] 
	private ButtonType	_btnType;
	
	private enum ButtonType {
		NONE,
		UP,
		RIGHT,
		DOWN,
		LEFT,
		RESET,
		OK,
		DRAG
	}


	
	void OnClick() {
		// Only OK and RESET act on click; the direction and drag buttons act through OnPress.
		switch (_btnType) { 
		case ButtonType.OK:
			UIScreenController.Instance.closePopup("MoveCamPopup");
			break;
		case ButtonType.RESET:
			Game.Instance.setCameraOffset(Vector3.zero);
			break;
			
		default:
			break;
		}
	}
	
	void OnPress(bool isPressed) {
		if (_target == null) {
			return;		
		}
		
		// One handler covers both edges: isPressed picks the method name and the button type picks
		// the argument. For example, releasing LEFT sends Release with "LEFT"; NONE, OK and RESET
		// send nothing.
		string funcStr = "Press";
		if (!isPressed) {
			funcStr = "Release"; 		
		}
		
		switch (_btnType) { 
		case ButtonType.UP:
			_target.SendMessage(funcStr, "UP", SendMessageOptions.DontRequireReceiver);
			break;
		case ButtonType.RIGHT:
			_target.SendMessage(funcStr, "RIGHT", SendMessageOptions.DontRequireReceiver);
			break;
		case ButtonType.DOWN:
			_target.SendMessage(funcStr, "DOWN", SendMessageOptions.DontRequireReceiver);
			break;
		case ButtonType.LEFT:
			_target.SendMessage(funcStr, "LEFT", SendMessageOptions.DontRequireReceiver);
			break;
		case ButtonType.DRAG:
			_target.SendMessage(funcStr, "DRAG", SendMessageOptions.DontRequireReceiver);
			break;
		}
	}
	
}
