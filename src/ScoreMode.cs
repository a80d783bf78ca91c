/*
 * Keeps the score-mode flag, the running score and the best score in statics that other scripts
 * read, draws the score as a scaled button, and saves the best score. Start copies the inspector's
 * ScoreModeOk into ScoreMode1, which LevelGui reads. ZoAn adds each kill's points to Score. Once
 * fireeee.OverOk is set, Update stores Score under the PlayerPrefs key "BestScores".
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreMode : MonoBehaviour
{
    public Vector2 Button1Pos = new Vector2(0.5f, 0.5f);
    public Vector2 Button1Size = new Vector2(0.5f, 0.5f);
    public GUISkin StartSkin;
    // スケールをかける基準になるスクリーンサイズ
    private float baseW = 480;
    private float baseH = 800;
    // Resolution/EditorRunningResolutionにかける倍率
    private Vector2 scale;
    /// <summary>
    /// Unity does not serialize static fields, so these keep their values for the whole run, across
    /// scene loads; nothing in this class resets Score.
    /// </summary>
    [NonSerialized]
    public static int Score = 0;
    public bool ScoreModeOk = false;
    [NonSerialized]
    public static bool ScoreMode1 = false;
    [NonSerialized]
    public static int BestScores;

    // Use this for initialization
    void Start()
    {

        // ScoreMode1 is shared, so whichever ScoreMode instance runs Start last sets it for every
        // reader.
        ScoreMode1 = ScoreModeOk;
    }

    // Update is called once per frame
    void Update()
    {
        // BestScores starts at 0 in this class, so the first game over in score mode stores any
        // Score. Because the test is <=, a tie writes the same value again.
        if (fireeee.OverOk && ScoreMode1 && BestScores <= Score)
        {
            BestScores = Score;
            PlayerPrefs.SetInt("BestScores", BestScores);
            print(Score);
        }

    }

    void Awake()
    {
        // ゲーム開始時に倍率を確定させる
        scale = new Vector2(Screen.width / baseW, Screen.height / baseH);
    }

    void OnGUI()
    {
        // デフォルトでは左上が原点になるので、画面の左上を回転の軸として設定する
        GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
        GUI.skin = StartSkin;
        if (ScoreMode1)
        {
            // Uses the same centred-rect layout as LevelGui; the label is "Score" followed by the
            // number, e.g. "Score120".
            if (GUI.Button(new Rect(Button1Pos.x - (Button1Size.x / 2), Button1Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), "Score" + Score))
            {
            }
        }
    }
}
