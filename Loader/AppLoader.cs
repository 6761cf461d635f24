using UnityEngine;
using System.Collections;

public class AppLoader : MonoBehaviour {


    private Transform LoadingBackground;
    public UnityEngine.UI.Image LoadingTexture;
    public Sprite LoadingLogo;
    public Sprite LoadingDark;
    public AudioClip electricityAudio;                          // Sound Effects used during gameplay
    private AudioSource electricityAudioSource;
    private Renderer WheelTexture;
    private float SoundFXVolume;                                // I use this to store Sound FX volume

    private Transform NavBarHider;

    // Use this for initialization
    void Start() {
        StartCoroutine("flashLoading");
    }

    IEnumerator flashLoading() {
        LoadingTexture.sprite = LoadingDark;
        yield return new WaitForSeconds(0.2f);
        // Must be set before playAudioClip, which is given this field as the volume.
        // Defaults to 0.5 when nothing was saved.
        SoundFXVolume = PlayerPrefs.GetFloat("SoundFXVolume", 0.5f);
        // Only an exact saved value of 1 is lowered, to 0.25; a saved 0.9 plays at 0.9.
        if (SoundFXVolume == 1) {
            SoundFXVolume = .25f;
        }
        playAudioClip(electricityAudio, Vector3.zero, SoundFXVolume, true, 3.5f);
        LoadingTexture.sprite = LoadingLogo;
        yield return new WaitForSeconds(0.2f);
        LoadingTexture.sprite = LoadingDark;
        yield return new WaitForSeconds(0.2f);
        LoadingTexture.sprite = LoadingLogo;
        yield return new WaitForSeconds(0.2f);
        LoadingTexture.sprite = LoadingDark;
        yield return new WaitForSeconds(0.4f);
        LoadingTexture.sprite = LoadingLogo;
        yield return new WaitForSeconds(0.4f);
        LoadingTexture.sprite = LoadingDark;
        yield return new WaitForSeconds(0.2f);
        LoadingTexture.sprite = LoadingLogo;
        yield return new WaitForSeconds(0.5f);
        // Starts after 2.3 seconds of waits in total (0.2+0.2+0.2+0.2+0.4+0.4+0.2+0.5).
        Application.LoadLevelAsync("SaveBetsy");
    }

    private void playAudioClip(AudioClip clip, Vector3 position, float volume, bool loop, float killTime) {
        // The source is created once and reused, so later calls only restart the clip. It is
        // removed killTime seconds after it is made.
        if (!electricityAudioSource) {
            GameObject container = new GameObject("electricityAudioSource");
            container.transform.position = transform.position;
            electricityAudioSource = container.AddComponent<AudioSource>();
            electricityAudioSource.clip = clip;
            electricityAudioSource.loop = loop;
            electricityAudioSource.volume = volume;
            Destroy(container, killTime);
        }
        electricityAudioSource.Play();

    }
    
}
