/*
 * Draws an immediate-mode pause menu. The top-left pause button toggles isShow2, which sets
 * Time.timeScale to 0 or 1. While isShow2 is true, Update slides a background panel and three
 * buttons in from the left and an invisible full-height click area in from the right; when it is
 * false, it slides them back. The sound button flips both SoundEffect and MusicEffect mute flags.
 * Every OnGUI pass also re-applies volume, and plays or stops the tone, from SoundEffect.isMute.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[ExecuteInEditMode]
public class MainManager : MonoBehaviour
{

    /// <summary>
    /// These are the x offsets of the panel and its buttons. They start at minus half the screen
    /// width (hidden), and Update moves them to 0 (shown).
    /// </summary>
    private float maxRight = -(Screen.width / 2f);
    private float maxButtonRight = -(Screen.width / 2f);
    /// <summary>
    /// This is the x of the click area: Screen.width when hidden, and Screen.width/2 when fully
    /// open.
    /// </summary>
    private float maxLeft = Screen.width;
    //true时显示，菜单栏往右移动，左边与效果的间距为screen.width/3
    //false时，菜单栏往左移动，效果将扩大右间距
    public GUISkin guiskin;

    public List<Texture> textures = new List<Texture>();

    private bool isShow2;
    public static bool isShowHelp;
    public static bool SonidoOnOff;
    public Texture boxBg;
    public Texture pauseButton;
    /// <summary>
    /// This starts at 60, but DrawButton overwrites it with Screen.height/6 after drawing the
    /// panel, so only the first panel uses 60. At a height of 1080 it becomes 180, and each button
    /// is about 128.6 pixels square.
    /// </summary>
    float scaleWidth = 60;

    // Use this for initialization  
    void Start()
    {
    }

    void OnGUI()
    {

        GUI.depth = -2;
        GUI.skin = guiskin;
        DrawButton();
    }

    private void DrawButton()
    {
        GUI.DrawTexture(new Rect(maxRight, 0, Screen.width / 2f, scaleWidth * 6 / 7), boxBg);
        scaleWidth = Screen.height / 6f;

        // textures must hold at least four entries. Index 0 is shown when muted, 1 when not, 2 is
        // the resume button and 3 is the quit button.
        Texture soundToggle = SoundEffect.isMute ? textures[0] : textures[1];

        if (soundToggle == textures[1])
        {
            SoundEffect.Play(Sound.tone);
            AudioListener.volume = 1;
            SonidoOnOff = true;
        }
        else if (soundToggle == textures[0])
        {
            AudioListener.volume = 0;
            SoundEffect.Stop();
            SonidoOnOff = false;
        }

        // The buttons are placed at 6.5/7, 11.5/7 and 16.5/7 of scaleWidth. The step of 5/7 equals
        // the button width, so the buttons sit edge to edge.
        if (GUI.Button(new Rect(maxButtonRight + scaleWidth * 6.5f / 7f, 5, scaleWidth * 5 / 7, scaleWidth * 5 / 7), soundToggle, "trans_button"))
        {
            isShow2 = false;
            //一键开关声音
            SoundEffect.isMute = !SoundEffect.isMute;
            if (SoundEffect.isMute)
            {
                AudioListener.volume = 0;
                SoundEffect.Stop();
            }
            else
            {
                SoundEffect.Play(Sound.tone);
                AudioListener.volume = 1;
            }

            // This is flipped on its own rather than copied from SoundEffect, so the two flags
            // match only if they started equal.
            MusicEffect.isMute = !MusicEffect.isMute;
            if (MusicEffect.isMute) MusicEffect.Stop();
            else MusicEffect.Play(Music.tone);
            Time.timeScale = 1;
        }
        if (GUI.Button(new Rect(maxButtonRight + scaleWidth * 11.5f / 7f, 5, scaleWidth * 5 / 7, scaleWidth * 5 / 7), textures[2], "trans_button"))
        {
            isShow2 = false;
            Time.timeScale = 1;
        }
        if (GUI.Button(new Rect(maxButtonRight + scaleWidth * 16.5f / 7f, 5, scaleWidth * 5 / 7, scaleWidth * 5 / 7), textures[3], "trans_button"))
        {
            isShow2 = false;
            //以下是返回桌面
            Application.Quit();
        }

        if (isShow2)
        {
            // While open, a click anywhere right of the panel closes the menu and resumes time.
            if (GUI.Button(new Rect(maxLeft, 0, Screen.width * 3 / 4f, Screen.height), "", "trans_button"))
            {
                isShow2 = false;
                Time.timeScale = 1;
            }
        }

        if (GUI.Button(new Rect(5, 5, scaleWidth * 5 / 7, scaleWidth * 5 / 7), pauseButton, "trans_button"))
        {
            isShow2 = !isShow2;
            if (isShow2)
            {
                Time.timeScale = 0;
            }
            else
            {
                Time.timeScale = 1;
            }
        }
    }

    // Update is called once per frame  
    void Update()
    {
        if (isShow2)
        {
            if (maxRight < 0)
            {
                maxRight += 30;
                maxButtonRight += 30;
                if (maxRight > 0)
                {
                    maxRight = 0;
                }
                if (maxButtonRight > 0)
                {
                    maxButtonRight = 0;
                }
            }
            // At a width of 1920, maxLeft drops by 90 per frame and is clamped to 960 after 11
            // frames. The panel's 30-per-frame step covers its 960 pixels in 32 frames.
            if (maxLeft > Screen.width / 2)
            {
                maxLeft -= 90;
                if (maxLeft < Screen.width / 2f)
                {
                    maxLeft = Screen.width / 2f;
                }
            }
        }
        if (!isShow2)
        {
            if (maxRight > -(Screen.width / 2f))
            {
                maxRight -= 30;
                // Clamping to the exact limits lets the equality test below match once both slides
                // finish.
                if (maxRight < -(Screen.width / 2f))
                {
                    maxRight = -(Screen.width / 2f);
                }
                maxButtonRight -= 30;
                if (maxButtonRight < -(Screen.width / 2f))
                {
                    maxButtonRight = -(Screen.width / 2f);
                }
            }
            if (maxLeft < Screen.width)
            {
                maxLeft += 90;
                if (maxLeft > Screen.width)
                {
                    maxLeft = Screen.width;
                }
            }
            if (maxRight == -(Screen.width / 2f) && maxLeft == Screen.width)
            {
                isShow2 = false;
            }
        }
    }

}
