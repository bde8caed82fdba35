using UnityEngine;

/// <summary>
/// Music, sound effects, commentary and crowd on the kept Sound_Obj; the music and sound switches
/// hold for everything played afterwards. Starting it makes the Google Play connection.
/// </summary>
public class Sound_Play : MonoBehaviour
{
	public bool quickplayenabled;
	public AudioSource musicSource;
	public AudioSource effectSource;
	public AudioSource voiceSource;
	public AudioSource crowdSource;
	public bool isMusicOn = true;
	public bool isSoundOn = true;
	// The chosen music track, and the last sound started (empty when sound is off).
	public string music = string.Empty;
	public string sound = string.Empty;
	private bool ambience;

	void Start ()
	{
		gameObject.SendMessage ("gamecenterStart");
	}

	public void CheckRollMusi ()
	{
		changeMusic (PlayerPrefs.GetString ("newmusic") == "its on" ? "newmusic" : "menu");
	}

	public void changeMusic (string name)
	{
		music = name;
		musicSource.Stop ();
		if (isMusicOn && name != string.Empty) {
			musicSource.clip = Resources.Load<AudioClip> ("Sounds/" + name);
			musicSource.Play ();
		}
	}

	public void On_Music ()
	{
		isMusicOn = true;
		checkoundcontroller ();
	}

	public void Off_Music ()
	{
		isMusicOn = false;
		checkoundcontroller ();
	}

	public void On_Sound ()
	{
		isSoundOn = true;
		checkoundcontroller ();
	}

	public void Off_Sound ()
	{
		isSoundOn = false;
		checkoundcontroller ();
	}

	/// <summary>
	/// Brings the sources in line with the music and sound switches.
	/// </summary>
	public void checkoundcontroller ()
	{
		changeMusic (music);
		DisorEnableamibancevioce (ambience);
		if (!isSoundOn) {
			sound = string.Empty;
			effectSource.Stop ();
			voiceSource.Stop ();
		}
	}

	void Play (AudioSource source, string name)
	{
		source.Stop ();
		if (isSoundOn && name != string.Empty) {
			source.clip = Resources.Load<AudioClip> ("Sounds/" + name);
			source.Play ();
			sound = name;
		}
	}

	public void PlayEffect (string name)
	{
		Play (effectSource, name);
	}

	public void changeSound (string name)
	{
		Play (effectSource, name);
	}

	public void enableclaforumpentry ()
	{
		Play (effectSource, "clap");
	}

	public void keeper_clapsound ()
	{
		Play (effectSource, "keeper_clap");
	}

	public void krishVoice (string key)
	{
		Play (voiceSource, key);
	}

	public void runoutFn ()
	{
		Play (voiceSource, "runout_given");
	}

	public void CaughtEasyFn ()
	{
		Play (voiceSource, "caught_easy");
	}

	public void CaughtToughFn ()
	{
		Play (voiceSource, "caught_tough");
	}

	public void DebuSoundPlay ()
	{
		Play (voiceSource, "debut");
	}

	public void Resetrunvoice ()
	{
		voiceSource.Stop ();
	}

	public void DisorEnableamibancevioce (bool on)
	{
		ambience = on;
		Play (crowdSource, on ? "ambience" : string.Empty);
	}
}
