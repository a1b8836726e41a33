using UnityEngine;

public class SoundManager : Singleton<SoundManager> {

	public AudioSource buttonClickSound;
	public AudioSource machineSound;

	public void PlayButtonClickSound(){
		buttonClickSound.Play ();
	}

	/// <summary>
	/// Starts the machine loop unless it is already running.
	/// </summary>
	public void PlayMachineSound(){
		if (!machineSound.isPlaying) {
			machineSound.Play ();
		}
	}

	public void StopInGameLoop(){
		machineSound.Stop ();
	}
}
