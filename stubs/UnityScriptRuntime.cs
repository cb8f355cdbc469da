// Stand-in for the UnityScript runtime (Boo.Lang.dll and UnityScript.Lang.dll), which ships with Unity and
// no registry serves: the late-bound calls that compiled UnityScript makes, done by reflection. A Type as
// target means its static member.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object SetProperty(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            BindingFlags flags = BindingFlags.Public | (instance is null ? BindingFlags.Static : BindingFlags.Instance);
            PropertyInfo property = type.GetProperty(name, flags);
            if (property != null)
                property.SetValue(instance, Convert.ChangeType(value, property.PropertyType));
            else
            {
                FieldInfo field = type.GetField(name, flags) ?? throw new MissingMemberException(type.Name, name);
                field.SetValue(instance, Convert.ChangeType(value, field.FieldType));
            }
            return value;
        }

        /// <summary>A user-defined operator of either operand's type, else the language's own arithmetic.</summary>
        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            Type[] operands = { lhs.GetType(), rhs.GetType() };
            MethodInfo custom = lhs.GetType().GetMethod(operatorName, operands) ?? rhs.GetType().GetMethod(operatorName, operands);
            if (custom != null)
                return custom.Invoke(null, new[] { lhs, rhs });
            // Subtraction is the only built-in arithmetic done here. Any other operator name
            // without a user-defined method throws, unlike Boo's runtime, which also handles the
            // other arithmetic operators on plain numbers.
            switch (operatorName)
            {
                case "op_Subtraction":
                    return (dynamic)lhs - (dynamic)rhs;
                default:
                    throw new MissingMethodException(lhs.GetType().Name, operatorName);
            }
        }
    }
}

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static object GetProperty(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            BindingFlags flags = BindingFlags.Public | (instance is null ? BindingFlags.Static : BindingFlags.Instance);
            PropertyInfo property = type.GetProperty(name, flags);
            if (property != null)
                return property.GetValue(instance);
            FieldInfo field = type.GetField(name, flags) ?? throw new MissingMemberException(type.Name, name);
            return field.GetValue(instance);
        }
    }
}
