using UnityEngine;

/// <summary>
/// On the main camera: moves it toward its start place plus Game's camera offset, and nearer the
/// board while it approaches.
/// </summary>
public class CameraMove : MonoBehaviour
{
	[SerializeField]
	private float _approachDistance = 5f;

	[SerializeField]
	private float _speed = 5f;

	private Vector3 _startPosition;
	private bool _isApproach;
	private bool _isHold;

	void Awake()
	{
		_startPosition = transform.position;
	}

	public void setApproach(bool approach)
	{
		setApproach(approach, false, false);
	}

	// isImmediate : goes there at once. isHold : stays there until the next game.
	public void setApproach(bool approach, bool isImmediate, bool isHold)
	{
		_isApproach = approach;
		_isHold = isHold;
		if (isImmediate) {
			transform.position = targetPosition();
		}
	}

	Vector3 targetPosition()
	{
		Vector3 approach = _isApproach ? new Vector3(0, 0, _approachDistance) : Vector3.zero;
		return _startPosition + Game.Instance.cameraOffset + approach;
	}

	void Update()
	{
		if (_isHold) {
			if (Game.Instance.gameState == Game.GameState.FINISH) return;
			_isHold = false;
			_isApproach = false;
		}
		transform.position = Vector3.Lerp(transform.position, targetPosition(), _speed * Time.deltaTime);
	}
}
