/*
 * Plays myClip1 once on this GameObject's AudioSource when other code calls PlayBeep, layered over
 * any sound already playing.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class PlaySounds : MonoBehaviour
{
    public AudioClip myClip1;

    public PlaySounds()
    {
    }

    public virtual void PlayBeep()
    {
        audio.PlayOneShot(myClip1);
    }

    public virtual void Main()
    {
    }
}
