using System;
using System.Reflection;

namespace Suite.Tests
{
    /// <summary>Reaches the private fields and handlers of a screen, as the tests drive it.</summary>
    public static class TestForms
    {
        /// <summary>A field of the object or of one of its base classes, public or not.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Calls an instance method of the object's own class, public or not.</summary>
        public static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
    }
}
