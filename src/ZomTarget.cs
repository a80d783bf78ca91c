/*
 * Scales the GUI to a 480 by 800 base layout and draws one skinned button labelled with
 * fireeee.Leave. Awake computes the scale before OnGUI uses it, and Start stores the sum of both
 * AllZom counts in the static GameTarget.
 */
using UnityEngine;
using System;

[Serializable]
public class ZomTarget : MonoBehaviour
{

	public Vector2 Button1Pos = new Vector2(0.5f,0.5f);
	public Vector2 Button1Size = new Vector2(0.5f,0.5f);
	public GUISkin StartSkin;
	private float baseW = 480;
	private float baseH = 800;
	private Vector2 scale;
	[NonSerialized]
	public static int GameTarget;
	[NonSerialized]
	public static int GameOver;
	public virtual void Start ()  {
		GameTarget = CreateZomNew.AllZom + CreateZomNew2.AllZom2;
	}
	public virtual void Awake ()  {
		// A 960x1600 screen gives a scale of (2, 2).
		scale = new Vector2(UnityScript.Lang.UnityBuiltins.parseFloat(Screen.width) / baseW, UnityScript.Lang.UnityBuiltins.parseFloat(Screen.height) / baseH);
	}
	public virtual void Update ()  {
	}
	public virtual void OnGUI ()  {
		// Scaling about the top-left corner keeps the button's position and size in base-layout
		// units.
		GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
		GUI.skin = StartSkin;
		// The button appears only while SLevel1.levels is below 20; its label is fireeee.Leave,
		// the count still to kill.
		if(SLevel1.levels < 20 && GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2, Button1Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), String.Empty + fireeee.Leave)) {
		}
	}
	public virtual void Main ()  {
	}
}
