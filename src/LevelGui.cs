/*
 * Draws one centred IMGUI button labelled with the current level. The level comes from
 * Level1.level in normal play, or from SLevel1.levels when ScoreMode.ScoreMode1 is set. Awake
 * computes a scale from the 480x800 base size, and OnGUI applies that scale before drawing, so
 * Button1Pos and Button1Size are given in base-size pixels.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelGui : MonoBehaviour
{
    public Vector2 Button1Pos = new Vector2(0.5f, 0.5f);
    public Vector2 Button1Size = new Vector2(0.5f, 0.5f);
    public GUISkin StartSkin;
    // スケールをかける基準になるスクリーンサイズ
    private float baseW = 480;
    private float baseH = 800;
    // Resolution/EditorRunningResolutionにかける倍率
    private Vector2 scale;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Screen.width is an int but baseW is a float, so the division keeps the fraction: a 1080x1920
    /// screen gives a scale of (2.25, 2.4).
    /// </summary>
    void Awake()
    {
        // ゲーム開始時に倍率を確定させる
        scale = new Vector2(Screen.width / baseW, Screen.height / baseH);
    }

    void Update()
    {

    }

    void OnGUI()
    {
        // デフォルトでは左上が原点になるので、画面の左上を回転の軸として設定する
        GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
        GUI.skin = StartSkin;
        if (ScoreMode.ScoreMode1 == false)
        {
            // Button1Pos is the button's centre, since half the size is subtracted: Pos (240, 400)
            // with Size (200, 80) draws Rect(140, 360, 200, 80). The two branches test opposite
            // values of ScoreMode1, so exactly one of them draws.
            if (GUI.Button(new Rect(Button1Pos.x - (Button1Size.x / 2), Button1Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), "Level" + Level1.level))
            {
            }
        }
        if (ScoreMode.ScoreMode1)
        {
            if (GUI.Button(new Rect(Button1Pos.x - (Button1Size.x / 2), Button1Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), "Level" + SLevel1.levels))
            {
            }
        }
    }
}
