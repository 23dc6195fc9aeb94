using UnityEngine;

public enum SoundID
{
	NO,
}

/// <summary>
/// Plays the effects and the music while the player's sound is on; the music is silent while it is off.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
	// One clip for each SoundID; blank placeholders until the scene sets them.
	[SerializeField]
	private AudioClip[] _clips = new AudioClip[1];

	private AudioSource _bgm;
	private AudioSource _effect;

	protected override void Awake()
	{
		base.Awake();
		_bgm = gameObject.AddComponent<AudioSource>();
		_effect = gameObject.AddComponent<AudioSource>();
	}

	void Start()
	{
		playBGM();
	}

	void Update()
	{
		_bgm.mute = !PlayerInfo.Instance.isSound;
	}

	public void playSound(SoundID id)
	{
		if (PlayerInfo.Instance.isSound) {
			_effect.PlayOneShot(_clips[(int)id]);
		}
	}

	public void playBGM()
	{
		if (PlayerInfo.Instance.isSound) {
			_bgm.mute = false;
			_bgm.Play();
		}
	}

	public void pauseBGM()
	{
		_bgm.Pause();
	}

	public void resumeBGM()
	{
		_bgm.UnPause();
	}
}
