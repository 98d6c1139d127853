/*
 * Plays the game's sound effects from one object kept across scene loads. The first instance to
 * wake becomes the shared Instance, and later copies destroy themselves. Each play method sounds
 * its clip only while GameData.isMusicON is true.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioClip buttonSound; 
	public AudioClip packSound;
	public AudioClip wordSelectionSound;
	public AudioClip correctSound;
	public AudioClip levelWonSound;

	private AudioSource source;

	private static SoundManager instance = null;

	public static SoundManager Instance{
		get{ 
			return instance;
		}
	}

	void Awake()
	{
		// When a scene holding another copy loads, that copy is destroyed, so Instance keeps
		// pointing at the first object and its clips.
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
			return;
		} else {
			instance = this;
		}
	}

	// Use this for initialization
	void Start () {
		source = transform.GetComponent<AudioSource> ();

		DontDestroyOnLoad (this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlayButtonClickSound()
	{
		if(GameData.isMusicON)
		  audio.PlayOneShot(buttonSound);
	}

	public void PlayPacksClick()
	{
		if(GameData.isMusicON)
		  audio.PlayOneShot(packSound);
	}

	public void PlayWordSelectionSound()
	{
		if(GameData.isMusicON)
		  audio.PlayOneShot(wordSelectionSound);
	}

	public void PlayCorrectWordSound()
	{
		if(GameData.isMusicON)
		  audio.PlayOneShot(correctSound);
	}

	public void PlayLevelWonSound()
	{
		if (GameData.isMusicON) {
			audio.Stop();
						audio.PlayOneShot (levelWonSound);
				}
	}
}
