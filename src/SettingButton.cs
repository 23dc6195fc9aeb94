/*
 * Handles settings-popup buttons and moves _target, used as a marker, onto the button of the
 * selected dart type. OnEnable places the marker on the dart button that matches
 * PlayerInfo.dartType. A click on an unlocked dart button stores that type and moves the marker
 * there, while a locked one, judged by PlayerInfo.rewardCount, shows a toast instead. The other
 * buttons close the popup, toggle sound, open external pages or open the GDPR popup.
 */
using UnityEngine;

public class SettingButton : MonoBehaviour
{
	[SerializeField] 
	private ButtonType	_type;



	enum ButtonType {
		NONE,
		CLOSE,
		SOUND,
		FACEBOOK,
		INFO,
		DART_NORMAL,
		DART_30,
		DART_100,
		DART_200,
		GDPR
	};
	
	[SerializeField] 
	private GameObject _target;
	
	/// <summary>
	/// Limits the locked-dart toast to one per enable of this button; OnEnable sets it back to
	/// true.
	/// </summary>
	private bool _isShowAbleToast = true;
	
	void OnEnable() {
		_isShowAbleToast = true;
		
		switch (_type) {
		case ButtonType.DART_NORMAL:
			// Each dart button checks only its own type, so only the button that matches the
			// stored dartType moves the marker.
			if (_target != null && PlayerInfo.Instance.dartType == PlayerInfo.DartType.NORMAL) {
				_target.transform.position = gameObject.transform.position;
			}
			break;
		case ButtonType.DART_30:
			if (_target != null && PlayerInfo.Instance.dartType == PlayerInfo.DartType.WIN_30) {
				_target.transform.position = gameObject.transform.position;
			}
			break;
		case ButtonType.DART_100:
			if (_target != null && PlayerInfo.Instance.dartType == PlayerInfo.DartType.WIN_100) {
				_target.transform.position = gameObject.transform.position;
			}
			break;
		case ButtonType.DART_200:
			if (_target != null && PlayerInfo.Instance.dartType == PlayerInfo.DartType.WIN_200) {
				_target.transform.position = gameObject.transform.position;
			}
			break;
		}
	}
	
	void OnClick()
	{

		switch (_type) {
		case ButtonType.CLOSE:
			UIScreenController.Instance.closePopup("SettingPopup");
			SoundManager.Instance.playSound(SoundID.NO);
			break;
			
		case ButtonType.SOUND:
			// Turning sound off only flips the flag; the BGM is started only when sound turns on.
			PlayerInfo.Instance.isSound = ! PlayerInfo.Instance.isSound;
			if (PlayerInfo.Instance.isSound == true) {
				SoundManager.Instance.playBGM();
			}
			
			if (_target != null) {
				// After the flag changes, _target receives a changeSound message when one is set.
				_target.SendMessage("changeSound", SendMessageOptions.DontRequireReceiver);
			}
			
			
			break;
		case ButtonType.FACEBOOK:
			Application.OpenURL("https://www.facebook.com/velrovoplayen");
			break;
		case ButtonType.INFO:
			// Picks a localized encyclopedia article from Strings.Language; a null, empty or
			// unlisted code gets the English page.
			string lang = Strings.Language;
			if (string.IsNullOrEmpty(lang)) {
				Application.OpenURL("https://en.wikipedia.org/wiki/Darts");
				return;
			}
			
			if(lang.Equals("ko")) { 
				Application.OpenURL("https://ko.wikipedia.org/wiki/%EB%8B%A4%ED%8A%B8");
			} else if(lang.Equals("ja")) { 
				Application.OpenURL("https://ja.wikipedia.org/wiki/%E3%83%80%E3%83%BC%E3%83%84");
			} else if(lang.Equals("ru")) { 
				Application.OpenURL("https://ru.wikipedia.org/wiki/%D0%94%D0%B0%D1%80%D1%82%D1%81");
			} else if(lang.Equals("de")) { 
				Application.OpenURL("https://de.wikipedia.org/wiki/Darts");
			} else if(lang.Equals("fr")) { 
				Application.OpenURL("https://fr.wikipedia.org/wiki/Fl%C3%A9chettes");
			} else if(lang.Equals("es")) { 
				Application.OpenURL("https://es.wikipedia.org/wiki/Dardos");
			} else if(lang.Equals("it")) { 
				Application.OpenURL("https://it.wikipedia.org/wiki/Freccette");
			} else if(lang.Equals("tr")) { 
				Application.OpenURL("https://tr.wikipedia.org/wiki/Dart");
			} else if(lang.Equals("zhc")) { 
				Application.OpenURL("https://zh.wikipedia.org/wiki/%E9%A3%9B%E9%8F%A2");
			} else if(lang.Equals("zht")) { 
				Application.OpenURL("https://zh.wikipedia.org/wiki/%E9%A3%9B%E9%8F%A2");
			} else { 
				Application.OpenURL("https://en.wikipedia.org/wiki/Darts");
			}
			
			
			break;

		case ButtonType.DART_NORMAL:
			// The normal dart needs no unlock and always becomes the selection.
			PlayerInfo.Instance.dartType = PlayerInfo.DartType.NORMAL;
			if (_target != null) {
				_target.transform.position = gameObject.transform.position;
			}
			break;
			
		case	ButtonType.DART_30 :
			// The unlock thresholds are 3, 100 and 200 rewards. For example, with a rewardCount of
			// 99, DART_30 selects WIN_30, but DART_100 only shows its toast and leaves dartType
			// unchanged.
			if (PlayerInfo.Instance.rewardCount >= 3) {
				PlayerInfo.Instance.dartType = PlayerInfo.DartType.WIN_30;
				if (_target != null) {
					_target.transform.position = gameObject.transform.position;
				}
				
			} else {
				if (_isShowAbleToast) {
					// After the first toast, further locked clicks stay silent until this button
					// is enabled again.
					Toast.Message(Strings.Get(StringID.REQUIRE_MULTI_3_WIN));
					_isShowAbleToast = false;
				}
				
			}	
			break;
			
		case	ButtonType.DART_100 :
			if (PlayerInfo.Instance.rewardCount >= 100) {
				PlayerInfo.Instance.dartType = PlayerInfo.DartType.WIN_100;
				if (_target != null) {
					_target.transform.position = gameObject.transform.position;
				}
				
			} else {
				if (_isShowAbleToast) {
					Toast.Message(Strings.Get(StringID.REQUIRE_MULTI_100_WIN));
					_isShowAbleToast = false;
				}
				
			}
			break;
			
		case	ButtonType.DART_200 :
			if (PlayerInfo.Instance.rewardCount >= 200) {
				PlayerInfo.Instance.dartType = PlayerInfo.DartType.WIN_200;
				if (_target != null) {
					_target.transform.position = gameObject.transform.position;
				}
				
			} else {
				if (_isShowAbleToast) {
					Toast.Message(Strings.Get(StringID.REQUIRE_MULTI_200_WIN));
					_isShowAbleToast = false;
				}
				
			}		
			break;
			
		case	ButtonType.GDPR :
			UIScreenController.Instance.pushPopup("GdprPopup");
				
			break;
			
		}
	}
}
