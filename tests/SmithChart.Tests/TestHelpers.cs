using System.Reflection;
using Xunit;

// The program keeps its data in static lists, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Smith_Chart.Tests
{
    internal static class TestHelpers
    {
        /// <summary>
        /// Reads a private field of the program's windows.
        /// </summary>
        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Calls a private method, as a menu item or button does.
        /// </summary>
        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }
    }
}
