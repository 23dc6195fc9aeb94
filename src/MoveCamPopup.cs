using UnityEngine;

/// <summary>
/// Moves Game's camera offset each frame while a direction button is held.
/// </summary>
public class MoveCamPopup : MonoBehaviour
{
	[SerializeField]
	private float _speed = 1f;

	private Vector3 _direction = Vector3.zero;

	void Press(string dir)
	{
		switch (dir) {
		case "UP":		_direction = new Vector3(0, 1, 0);	break;
		case "RIGHT":	_direction = new Vector3(1, 0, 0);	break;
		case "DOWN":	_direction = new Vector3(0, -1, 0);	break;
		case "LEFT":	_direction = new Vector3(-1, 0, 0);	break;
		}
	}

	void Release(string dir)
	{
		_direction = Vector3.zero;
	}

	void Update()
	{
		Game.Instance.setCameraOffset(Game.Instance.cameraOffset + _direction * (_speed * Time.deltaTime));
	}
}
