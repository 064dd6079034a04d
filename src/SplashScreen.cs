using UnityEngine;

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

/// <summary>
/// Fades the logo in, holds it for waitTime, fades it out, and loads levelToLoad before or after the
/// fade-out as splashType says. The fade speed is the alpha gained or lost each second.
/// </summary>
public class SplashScreen : MonoBehaviour
{
	public Texture2D splashLogo;
	public string levelToLoad = "";
	public float fadeSpeed = 1f;
	public float waitTime = 1f;
	public SplashType splashType = SplashType.FadeOutThenLoadNextLevel;
	public LogoPositioning logoPositioning = LogoPositioning.Centered;

	private FadeStatus status = FadeStatus.FadeIn;
	private float alpha;
	private float waited;

	public void Update()
	{
		if (status == FadeStatus.FadeIn)
		{
			alpha += fadeSpeed * Time.deltaTime;
			if (alpha >= 1f)
			{
				alpha = 1f;
				status = FadeStatus.FadeWaiting;
			}
		}
		else if (status == FadeStatus.FadeWaiting)
		{
			waited += Time.deltaTime;
			if (waited >= waitTime)
			{
				status = FadeStatus.FadeOut;
				// Nothing keeps the splash across the load, so the level loads where the fade-out
				// would begin.
				if (splashType == SplashType.LoadNextLevelThenFadeOut)
					Application.LoadLevel(levelToLoad);
			}
		}
		else if (status == FadeStatus.FadeOut)
		{
			alpha -= fadeSpeed * Time.deltaTime;
			if (alpha <= 0f)
			{
				alpha = 0f;
				status = FadeStatus.Paused;
				if (splashType == SplashType.FadeOutThenLoadNextLevel)
					Application.LoadLevel(levelToLoad);
			}
		}
	}

	/// <summary>
	/// Draws the logo with the current alpha, centred at its own size or stretched over the screen.
	/// </summary>
	public void OnGUI()
	{
		GUI.color = new Color(1f, 1f, 1f, alpha);
		Rect rect = new Rect(0, 0, Screen.width, Screen.height);
		if (logoPositioning == LogoPositioning.Centered)
			rect = new Rect((Screen.width - splashLogo.width) / 2, (Screen.height - splashLogo.height) / 2, splashLogo.width, splashLogo.height);
		GUI.DrawTexture(rect, splashLogo);
	}
}
