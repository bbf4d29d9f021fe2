/*
 * Forwards a mouse release over this object's collider to PlayerCollisions.TestCode, always
 * passing the fixed value 3.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class LockButton3 : MonoBehaviour
{
    public LockButton3()
    {
    }

    public virtual void OnMouseUp()
    {
        PlayerCollisions.TestCode(3);
    }

    public virtual void Main()
    {
    }
}
