/*
 * Each frame, a left mouse press passes the pointer position to MovingControls. The static fields
 * levelName and getLevelName can be read and set from any script. The wait coroutine pauses for
 * two seconds of scaled time and then loads the scene named in levelName, which defaults to
 * "Loading".
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	
	public static int getLevelName;

	private GUITexture bgtexture;
	private Rect wheelPosition=new Rect(0,0,50,50);
	private Vector2 wheelCenter=new Vector2(40,148);
	private GUITexture loadingtext;
	private GUITexture title;
	private GUITexture TxtThree;
	private GUITexture backBtn;
	private GUITexture homeBtn;
	private GUITexture continueBtn;
	private GUITexture moregameBtn;
	private GUITexture bloodTitlePage;
	private GUITexture menuBg;
	private GUITexture menuScreenButtonStrip;
	private GUITexture downStrip;
	private float min=0;
	private float angle=10;
	private Vector2 deltaPivot=Vector2.zero;
	private Vector3 _homePos=new Vector3(0,0.9f,6);
	private Vector3 _backPos=new Vector3(0,0f,5);
	private Vector3 _moreGamesPos=new Vector3(0.865f,0.91f,10);
	private Vector3 _continuePos=new Vector3(0.82f,0,5);
	private Vector3 _titlePos=new Vector3(0.76f,0.05f,1);
	private Vector3 _wheelPos=new Vector3(0.4f,1.2f,6);
	
	public static string levelName="Loading";

	void Start()
	{
	}
	
	void Update()
	{

		// GetMouseButtonDown is true only in the frame the button goes down, so a held press calls
		// MovingControls once.
		if (Input.GetMouseButtonDown (0)) {
			MovingControls (Input.mousePosition);		}
	}

	void MovingControls (Vector2 position)
	{
	}
	
	IEnumerator wait ()
	{
		yield return new WaitForSeconds(2);

		Application.LoadLevel(levelName);
	}
}
