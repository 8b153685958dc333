/*
 * Builds every event provider type in the interop assembly around a container that throws on any
 * call, then calls each remove accessor with null. The test passes only if no remove reaches the
 * container or throws.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using IRCLib;
using Xunit;

namespace EldaVio.Tests
{
    public class EventProviderTests
    {
        [Fact]
        public void RemovingAHandlerThatWasNeverAddedDoesNothing()
        {
            int removes = 0;
            foreach (Type provider in typeof(PBMALDIInstrumentClass).Assembly.GetTypes())
            {
                if (!provider.Name.EndsWith("_EventProvider"))
                {
                    continue;
                }
                // MainWindow.Members covers public and non-public instance members, so the
                // constructor that takes the container is found whether or not it is public.
                object events = Activator.CreateInstance(provider, MainWindow.Members, null, new object[] { new Container() }, null);
                foreach (MethodInfo remove in provider.GetMethods())
                {
                    if (remove.Name.StartsWith("remove_"))
                    {
                        remove.Invoke(events, new object[] { null });
                        removes++;
                    }
                }
            }
            // The count fixes how many remove accessors the providers have together, so a provider
            // that is dropped or skipped changes it.
            Assert.Equal(26, removes);
        }

        /// <summary>A connection point container that the providers never reach before an add.</summary>
#pragma warning disable 618
        private class Container : UCOMIConnectionPointContainer
        {
            public void EnumConnectionPoints(out UCOMIEnumConnectionPoints points)
            {
                throw new NotSupportedException();
            }

            public void FindConnectionPoint(ref Guid iid, out UCOMIConnectionPoint point)
            {
                throw new NotSupportedException();
            }
        }
#pragma warning restore 618
    }
}
