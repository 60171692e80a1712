using UnityEngine;

/// <summary>
/// Plays a sound from Resources by its name.
/// </summary>
public class Sound : MonoBehaviour
{
    public void PlaySound(string _soundName)
    {
        this.GetComponent<AudioSource>().PlayOneShot(Resources.Load(_soundName) as AudioClip);
    }
}
