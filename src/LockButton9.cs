/*
 * Forwards a mouse release over this object's collider to PlayerCollisions.TestCode, always
 * passing the fixed value 9.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class LockButton9 : MonoBehaviour
{
    public LockButton9()
    {
    }

    public virtual void OnMouseUp()
    {
        PlayerCollisions.TestCode(9);
    }

    public virtual void Main()
    {
    }
}
