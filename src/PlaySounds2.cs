/*
 * Plays myClip2 once on this GameObject's AudioSource when other code calls PlayDeur, layered over
 * any sound already playing.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class PlaySounds2 : MonoBehaviour
{
    public AudioClip myClip2;

    public PlaySounds2()
    {
    }

    public virtual void PlayDeur()
    {
        audio.PlayOneShot(myClip2);
    }

    public virtual void Main()
    {
    }
}
