/*
 * Runs a step-by-step in-game tutorial that shows one help GUITexture at a time. Start scales and
 * hides the help textures and finds the scene objects they point at. Unless the ShownGameHelp pref
 * is 1, it begins step 0 after 0.2 seconds. SetNextHelp raises index and GameManager's
 * indexForHelp together, hides the previous step and plays the new step's animation. Update then
 * waits for that step's action: touching the slider, aiming at an Enemy, or tapping SHOOT, which
 * ends the tutorial and saves the pref.
 */
using UnityEngine;

public class NewInGameHelp : MonoBehaviour {

	public Transform[] buttonHelp ;
	/// <summary>
	/// Slot i holds the scene object for help button i; Start fills slots by position only for
	/// indexes that buttonHelp has.
	/// </summary>
	GameObject[] animationGameObj = new GameObject[4];
	[HideInInspector]
	public int index = -1;
	int ShownGameHelp;
	#region Mono

	// Use this for initialization
	void Start () {
		ShownGameHelp = PlayerPrefs.GetInt(GameEnums.ShownGameHelp);
		for(int i=0; i < buttonHelp.Length ;i++)
		{
			SetToScaleController(buttonHelp[i].guiTexture);
			buttonHelp[i].guiTexture.enabled = false;

			if(i == 0)
				animationGameObj[0] = GameObject.Find("TRAGET");
			else if(i == 1)
				animationGameObj[1] = GameObject.Find("SliderBar");
			else if(i == 2)
				animationGameObj[2] = GameObject.Find("Slider");
			else if(i == 3)
				animationGameObj[3] = GameObject.Find("SHOOT");
		}

		if(ShownGameHelp == 1)
			return;

		Invoke("SetNextHelp",0.2f);
	}
	

	// Update is called once per frame
	void Update () {

		// Any other CanShowGameHelp value, including null, lets the help run; index -1 matches no
		// step.
		if(ShownGameHelp == 1 || GameEnums.CanShowGameHelp == "false")
		{
			index = -1;
			return;
		}

		if(index == 1)
		{
			if(Input.touchCount > 0 && animationGameObj[index].guiTexture.GetScreenRect().Contains(Input.GetTouch(0).position))
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					SetTimeScaleOne();
					SetNextHelp();
				}

				
			}

			// Keeps help 1 at x 0 and 30 pixels below the slider bar's inset every frame; for
			// example, a bar y of 200 gives a help y of 170.
			float y = animationGameObj[index].guiTexture.pixelInset.y - 30;
			buttonHelp[index].guiTexture.pixelInset = new Rect(0, y, buttonHelp[index].guiTexture.pixelInset.width,buttonHelp[index].guiTexture.pixelInset.height);
		}
		else if(index == 2)
		{
			if(Time.timeScale > 0)
			{
				// A ray of up to 1000 units from the screen centre checks whether the aim is on an
				// Enemy-tagged collider.
				int x = Screen.width/2;
				int y = Screen.height/2;

				RaycastHit hit = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay(new Vector2(x,y));
				
				if(Physics.Raycast(ray, out hit, 1000))
				{
					Debug.Log("HIT NAME ::" + hit.collider.tag);
					if(hit.collider.tag == "Enemy")
					{
						SetTimeScaleZero();
						SetNextHelp();
					}

					
				}
			}
		}
		else if(index == 3)
		{
			if(Input.GetMouseButtonDown(0))
			{
				if(animationGameObj[index].guiTexture.GetScreenRect().Contains(Input.mousePosition))
				{
					index++;
					GameManager._manager.indexForHelp++;
					buttonHelp[index-1].guiTexture.enabled = false;
					TurnOffPrevious();
					PlayerPrefs.SetInt(GameEnums.ShownGameHelp,1);
				}
			}
		}

	}
	#endregion Mono

	#region Deligates

	void SetNextHelp()
	{
		index++;

		GameManager._manager.indexForHelp++;

		if(index > 0)
		TurnOffPrevious();

		buttonHelp[index].guiTexture.enabled = true;

		if(index != 2)
			animationGameObj[index].animation.Play();

		// Step 0 moves on by itself after 2 seconds; later steps wait for Update.
		if(index == 0)
			Invoke("SetNextHelp",2f);
		else
			Invoke("SetTimeScaleZero",0.3f);
	}

	void TurnOffPrevious()
	{
		if(animationGameObj[index-1].animation)
			animationGameObj[index-1].animation.Stop();

		buttonHelp[index-1].guiTexture.enabled = false;
	}

	void SetTimeScaleZero()
	{
	}

	void SetTimeScaleOne()
	{
	}

	void SetToScaleController(GUITexture guiObject)
	{
		guiObject.pixelInset = ScaleController.scaledRect(0,0,guiObject.gameObject.guiTexture.pixelInset.width,guiObject.gameObject.guiTexture.pixelInset.height);
	}
	#endregion Deligates
}
