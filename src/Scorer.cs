/*
 * Shows EnemySpawn.highscorecounter in this GUI text every frame. The text is placed once at start
 * relative to screen size, and one of three font assets is chosen by screen resolution.
 */
using System;
using UnityEngine;

[Serializable]
public class Scorer : MonoBehaviour
{
    public virtual void Start()
    {
        // Width uses integer division: on 800x480 the offset is (34, 200).
        this.guiText.pixelOffset = new Vector2(Screen.width / 23, Screen.height / 2.4f);
    }

    public virtual void Update()
    {
        // Both the text and the font are set again every frame, so score changes and resolution
        // changes show without extra calls.
        string text = EnemySpawn.highscorecounter.ToString();
        this.guiText.text = text;
        // Tests run in order and the first match wins. Any screen up to 480x320 gets Coalition_v4.
        // The listed middle sizes get v3, and the 1280-wide tiers plus anything unmatched get v2.
        // For example, 854x480 fails every smaller test and matches its own branch, giving v3. A
        // 1920x1080 screen falls through to the final branch and gets v2.
        if (Screen.width <= 320 && Screen.height <= 240)
            this.guiText.font = Resources.Load("Coalition_v4", typeof(Font)) as Font;
        else if (Screen.width <= 400 && Screen.height <= 240)
            this.guiText.font = Resources.Load("Coalition_v4", typeof(Font)) as Font;
        else if (Screen.width <= 480 && Screen.height <= 320)
            this.guiText.font = Resources.Load("Coalition_v4", typeof(Font)) as Font;
        else if (Screen.width <= 640 && Screen.height <= 360)
            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
        else if (Screen.width <= 640 && Screen.height <= 480)
            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
        else if (Screen.width <= 800 && Screen.height <= 480)
            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
        else if (Screen.width <= 854 && Screen.height <= 480)
            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
        else if (Screen.width <= 800 && Screen.height <= 600)
            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
        else if (Screen.width <= 1024 && Screen.height <= 480)
            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
        else if (Screen.width <= 960 && Screen.height <= 540)
            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
        else if (Screen.width <= 960 && Screen.height <= 640)
            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
        else if (Screen.width <= 1024 && Screen.height <= 600)
            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
        else if (Screen.width <= 1024 && Screen.height <= 768)
            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
        else if (Screen.width <= 1280 && Screen.height <= 720)
            this.guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
        else if (Screen.width <= 1280 && Screen.height <= 768)
            this.guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
        else if (Screen.width <= 1280 && Screen.height <= 800)
            this.guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
        else
            this.guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
    }
}
