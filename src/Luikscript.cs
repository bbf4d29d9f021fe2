/*
 * Forwards a mouse release over this object's collider to the static PlayerCollisions.Luikopen,
 * which takes no arguments.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class Luikscript : MonoBehaviour
{
    public Luikscript()
    {
    }

    public virtual void OnMouseUp()
    {
        PlayerCollisions.Luikopen();
    }

    public virtual void Main()
    {
    }
}
