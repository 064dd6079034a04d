/// <summary>
/// Phases of the logo fade.
/// </summary>
enum FadeStatus { Paused, FadeIn, FadeWaiting, FadeOut }

public enum LogoPositioning {
	Centered,
	Stretched
}

/// <summary>
/// Sets whether the next level loads before or after the fade-out.
/// </summary>
public enum SplashType { LoadNextLevelThenFadeOut, FadeOutThenLoadNextLevel }
