/*
 * Does nothing: Unity calls Update every frame while the component is enabled, but its body is
 * empty.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public NewBehaviourScript()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
