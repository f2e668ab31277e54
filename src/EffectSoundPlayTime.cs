/*
 * Plays sound01 once through audioSource after playTime seconds, counting from each OnSpawned
 * call, which rearms the one-shot timer so a pooled instance can play again.
 */
using UnityEngine;

public class EffectSoundPlayTime : MonoBehaviour
{
    public AudioClip sound01;
    public AudioSource audioSource;
    float timer = 0.0f;
    public float playTime = 1.0f;
    bool onPlay = true;

    void OnSpawned()
    {
        timer = 0.0f;
        onPlay = true;
    }

    void Update()
    {
        if(onPlay)
        {
            timer += Time.deltaTime;

            if(timer >= playTime)
            {
                onPlay = false;
                audioSource.clip = sound01;
                audioSource.Play();
            }
        }
    }

}
