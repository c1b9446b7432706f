public class Adpack {
	// Placeholders: each is replaced by the game's own ID before a release build.
	public const string Unity_ID = "YOUR_UNITY_ADS_GAME_ID";
	public const string AD_MOB_ID = "YOUR_ADMOB_APP_ID";
	public const string AD_MOB_INTERSTITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
	public const string apploving = "YOUR_APPLOVIN_SDK_KEY";
	public const string PACKAGE_NAME = "YOUR_PACKAGE_NAME";
}
