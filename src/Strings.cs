using System.Globalization;

public enum StringID
{
	REQUIRE_MULTI_3_WIN,
	REQUIRE_MULTI_100_WIN,
	REQUIRE_MULTI_200_WIN,
}

public static class Strings
{
	private static readonly string[] _texts = {
		"Win 3 multiplayer games to use this dart.",
		"Win 100 multiplayer games to use this dart.",
		"Win 200 multiplayer games to use this dart.",
	};

	private static readonly string[] _languages = { "ko", "ja", "ru", "de", "fr", "es", "it", "tr" };

	public static string Get(StringID id)
	{
		return _texts[(int)id];
	}

	// The player's language: ko ja ru de fr es it tr, zhc (simplified) or zht (traditional), else en.
	public static string Language {
		get {
			CultureInfo culture = CultureInfo.CurrentUICulture;
			string lang = culture.TwoLetterISOLanguageName;
			if (lang == "zh") {
				return culture.Name.StartsWith("zh-Hant") || culture.Parent.Name == "zh-Hant" ? "zht" : "zhc";
			}
			return System.Array.IndexOf(_languages, lang) >= 0 ? lang : "en";
		}
	}
}
