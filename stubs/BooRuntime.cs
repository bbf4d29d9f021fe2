// Stand-in for the Boo runtime's Boo.Lang.Runtime.RuntimeServices: the members that the scripts,
// compiled from UnityScript, call for Boo's operators on values typed only at run time.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// Boo's string + value: the string followed by the value's text.
        /// </summary>
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }

        /// <summary>
        /// Boo's ==: numbers compare by value whatever their types, anything else by Equals.
        /// </summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
            {
                return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            }
            return Equals(lhs, rhs);
        }

        /// <summary>
        /// The value as the given type, converted where it is not one already.
        /// </summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value))
            {
                return value;
            }
            return Convert.ChangeType(value, toType);
        }

        /// <summary>
        /// A binary operator chosen at run time. Addition with a string on either side joins the
        /// two texts, as Boo does; no other operator is used by the scripts.
        /// </summary>
        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            if (operatorName == "op_Addition" && (lhs is string || rhs is string))
            {
                return string.Concat(lhs, rhs);
            }
            throw new NotSupportedException(operatorName + " on " + lhs + " and " + rhs);
        }
    }
}
