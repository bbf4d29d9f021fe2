/*
 * Forwards a mouse release over this object's collider to PlayerCollisions.TestCode, always
 * passing the fixed value 8.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class LockButton8 : MonoBehaviour
{
    public LockButton8()
    {
    }

    public virtual void OnMouseUp()
    {
        PlayerCollisions.TestCode(8);
    }

    public virtual void Main()
    {
    }
}
