/*
 * Plays random clips from MusicClips back to back. Start picks a clip without playing it; Update
 * then starts a new random clip whenever the source is silent, which includes the first frame. The
 * integer Random.Range excludes its upper bound, so the index runs from 0 to Length-1, and the
 * same clip may repeat. MusicClips needs at least one clip.
 */
using UnityEngine;

public class Radio : MonoBehaviour {

	public AudioClip[] MusicClips;
    private AudioSource audio;
    private int i;
    public static GameObject Instance;
    
   

    // Use this for initialization
    void Start () {
        Instance = this.gameObject;
        i = Random.Range(0, MusicClips.Length);
        audio = GetComponent<AudioSource>();
        audio.clip = MusicClips[i];
    }
	
	// Update is called once per frame
	void Update () {
        if (!audio.isPlaying)
        {
            i = Random.Range(0, MusicClips.Length);
            audio.clip = MusicClips[i];
            audio.Play();
        }
	}
}
