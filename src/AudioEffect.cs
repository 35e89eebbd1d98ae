using UnityEngine;

public class AudioEffect : MonoBehaviour {

	public Texture _soundOn;
	public Texture _soundOff;

	// Each scene shows the sound state that the last one left.
	void Start ()
	{
		ChangeTexture();
	}

	void ChangeTexture ()
	{
		guiTexture.texture = StaticVariables.soundOff ? _soundOff : _soundOn;
		AudioListener.volume = StaticVariables.soundOff ? 0 : 1;
	}
}
