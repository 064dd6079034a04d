/*
 * Shows the shared ammo count as on-screen text and sizes that text to the screen. Start clears
 * the reload flag, places the text at a fraction of the screen size and copies the starting count
 * from LoadInPlayer.maxammo into the static ammono. From then on, Update writes ammono into the
 * GUIText every frame and assigns a font picked from the current screen width and height, so any
 * change to ammono shows up on the next frame.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUIText))]
public class AmmoAmount : MonoBehaviour
{
    [NonSerialized]
    public static float ammono;
    [NonSerialized]
    public static float bulletdmg;

    public virtual void Start()
    {
        // LShootButton will not fire while ReloadButton.relod is true, so clearing it here lets a
        // fresh scene shoot at once.
        ReloadButton.relod = false;
        // The offset scales with the screen: at 800 by 480 it is about (307.7, 208.7) pixels,
        // which keeps the text in the same relative place at any resolution.
        this.guiText.pixelOffset = new Vector2((Screen.width / 2.6f), (Screen.height / 2.3f));
        // Start runs once, so this fills the count only when this component first starts.
        AmmoAmount.ammono = LoadInPlayer.maxammo;
    }

    public virtual void Update()
    {
        // Rebuilt every frame, so the text follows ammono with no event passed between them.
        string text = AmmoAmount.ammono.ToString();
        this.guiText.text = text;
        // The tests run in order and the first pair that both hold picks the font. Screens up to
        // 480 by 320 get Coalition_v4, any other screen up to 1024 by 768 gets Coalition_v3, and
        // anything larger on either side gets Coalition_v2.
        if (Screen.width <= 320 && Screen.height <= 240)
        {
            // Resources.Load finds the font by name each frame; if no Font has that name, the cast
            // gives null and null is assigned.
            this.guiText.font = Resources.Load("Coalition_v4", typeof(Font)) as Font;
        }
        else
        {
            if (Screen.width <= 400 && Screen.height <= 240)
            {
                this.guiText.font = Resources.Load("Coalition_v4", typeof(Font)) as Font;
            }
            else
            {
                if (Screen.width <= 480 && Screen.height <= 320)
                {
                    this.guiText.font = Resources.Load("Coalition_v4", typeof(Font)) as Font;
                }
                else
                {
                    if (Screen.width <= 640 && Screen.height <= 360)
                    {
                        // A screen just past 480 by 320, but within 640 by 360, is the first to
                        // reach the Coalition_v3 range.
                        this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
                    }
                    else
                    {
                        // A portrait 300 by 400 screen fails the four tests above on height and
                        // stops here with Coalition_v3.
                        if (Screen.width <= 640 && Screen.height <= 480)
                        {
                            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
                        }
                        else
                        {
                            if (Screen.width <= 800 && Screen.height <= 480)
                            {
                                this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
                            }
                            else
                            {
                                if (Screen.width <= 854 && Screen.height <= 480)
                                {
                                    this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
                                }
                                else
                                {
                                    if (Screen.width <= 800 && Screen.height <= 600)
                                    {
                                        this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
                                    }
                                    else
                                    {
                                        if (Screen.width <= 1024 && Screen.height <= 480)
                                        {
                                            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
                                        }
                                        else
                                        {
                                            if (Screen.width <= 960 && Screen.height <= 540)
                                            {
                                                this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
                                            }
                                            else
                                            {
                                                if (Screen.width <= 960 && Screen.height <= 640)
                                                {
                                                    this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
                                                }
                                                else
                                                {
                                                    if (Screen.width <= 1024 && Screen.height <= 600)
                                                    {
                                                        this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
                                                    }
                                                    else
                                                    {
                                                        if (Screen.width <= 1024 && Screen.height <= 768)
                                                        {
                                                            this.guiText.font = Resources.Load("Coalition_v3", typeof(Font)) as Font;
                                                        }
                                                        else
                                                        {
                                                            if (Screen.width <= 1280 && Screen.height <= 720)
                                                            {
                                                                // Coalition_v2 starts once a screen exceeds 1024 by
                                                                // 768 on either side; 1280 by 720 is the first
                                                                // listed size that reaches it.
                                                                this.guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
                                                            }
                                                            else
                                                            {
                                                                if (Screen.width <= 1280 && Screen.height <= 768)
                                                                {
                                                                    this.guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
                                                                }
                                                                else
                                                                {
                                                                    if (Screen.width <= 1280 && Screen.height <= 800)
                                                                    {
                                                                        this.guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Anything beyond every listed size, such as 1920 by
                                                                        // 1080, ends here and also gets Coalition_v2.
                                                                        this.guiText.font = Resources.Load("Coalition_v2", typeof(Font)) as Font;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
