/*
 * Checks by reflection that the module's interfaces and its class give each member the same
 * DispId, so a call through any of them maps to the same dispatch number.
 */
namespace AxTVPoll.Tests
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Xunit;

    public class DispIdTests
    {
        /// <summary>
        /// Throws NullReferenceException when a member has no DispId, so every member looked up
        /// here must carry one.
        /// </summary>
        static int DispIdOf(MemberInfo member) => member.GetCustomAttribute<DispIdAttribute>().Value;

        [Fact]
        public void ClassAndInterfacesAgreeOnEveryDispId()
        {
            var v0 = typeof(clsPollingModule___v0).GetMembers().ToDictionary(m => m.Name, DispIdOf);
            var v1 = typeof(clsPollingModule___v1).GetMembers().ToDictionary(m => m.Name, DispIdOf);
            Assert.Equal(v0.OrderBy(p => p.Key), v1.OrderBy(p => p.Key));

            var externs = typeof(clsPollingModuleClass).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(m => m.GetCustomAttribute<DispIdAttribute>() != null).ToList();
            // Exactly seven declared public instance methods carry a DispId, so this count must
            // change whenever one is added or removed.
            Assert.Equal(7, externs.Count);
            foreach (var method in externs)
            {
                foreach (var face in new[] { typeof(_clsPollingModule), typeof(clsPollingModule___v0), typeof(clsPollingModule___v1) })
                {
                    Assert.Equal(DispIdOf(method), DispIdOf(face.GetMethod(method.Name)));
                }
            }

            // CoClass ties the interface to clsPollingModuleClass, which is what lets C# compile
            // "new clsPollingModule()" into creating that class.
            Assert.Equal(typeof(clsPollingModuleClass), typeof(clsPollingModule).GetCustomAttribute<CoClassAttribute>().CoClass);
        }
    }
}
