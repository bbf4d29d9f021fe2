// Stand-in for the UnityScript runtime's UnityScript.Lang.UnityRuntimeServices: the late-bound
// calls that the compiled scripts make, done by reflection.
using System;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        /// <summary>
        /// Calls target's public method of that name that takes the given arguments. The script
        /// base type, which UnityScript uses to find coroutines, plays no part here.
        /// </summary>
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            return target.GetType().GetMethod(name, Array.ConvertAll(args, arg => arg.GetType())).Invoke(target, args);
        }

        public static object GetProperty(object target, string name)
        {
            return target.GetType().GetProperty(name).GetValue(target);
        }
    }
}
