/*
 * Forwards a mouse release over this object's collider to PlayerCollisions.TestCode, always
 * passing the fixed value 10.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class LockButton10 : MonoBehaviour
{
    public LockButton10()
    {
    }

    public virtual void OnMouseUp()
    {
        PlayerCollisions.TestCode(10);
    }

    public virtual void Main()
    {
    }
}
