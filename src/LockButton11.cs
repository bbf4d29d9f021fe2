/*
 * Forwards a mouse release over this object's collider to PlayerCollisions.TestCode, always
 * passing the fixed value 11.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class LockButton11 : MonoBehaviour
{
    public LockButton11()
    {
    }

    public virtual void OnMouseUp()
    {
        PlayerCollisions.TestCode(11);
    }

    public virtual void Main()
    {
    }
}
