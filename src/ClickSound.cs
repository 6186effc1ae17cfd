/*
 * Plays the clip assigned to the attached AudioSource once each time PlayStart is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClickSound : MonoBehaviour
{
    AudioSource audioSource;
    void Start()
    {
        audioSource = GetComponent<AudioSource>();//オーディオの取得
    }
    public void PlayStart()
    {
        audioSource.PlayOneShot(audioSource.clip);//オーディオを再生
    }
}
