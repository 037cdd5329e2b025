using UnityEngine;

/// <summary>
/// The scene's sounds of the user interface.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager instance;
	public AudioClip soundButtonClick;

	private void Awake()
	{
		instance = this;
	}

	public void PlayButtonOnClick()
	{
		AudioUtil.PlaySoundEffect(soundButtonClick);
	}
}

public class AudioUtil
{
	public static void PlaySoundEffect(AudioClip clip)
	{
		AudioSource.PlayClipAtPoint(clip, Vector3.zero);
	}
}
