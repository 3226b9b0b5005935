using UnityEngine;

/// <summary>
/// 声音管理: on the prefab "prefabs/MyAudioManager" beside its AudioSource; plays the effects and the
/// looping background music, clips loaded by name from Resources.
/// </summary>
public class AudioManager : MonoBehaviour {
	public void PlayAudioEffect(string name) {
		GetComponent<AudioSource>().PlayOneShot(Resources.Load<AudioClip>(name));
	}

	public void PlayBGMusic(string name) {
		AudioSource source = GetComponent<AudioSource>();
		source.clip = Resources.Load<AudioClip>(name);
		source.loop = true;
		source.Play();
	}

	public void StopBGMusic() {
		GetComponent<AudioSource>().Stop();
	}
}
