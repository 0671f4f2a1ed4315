using System;
using System.Runtime.InteropServices;
using ALVOVIK.CYRITIAInstrument;
using Xunit;

// The stand-in keeps one instance table for the process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ALVOVIK.CYRITIAInstrument.Tests
{
    /// <summary>
    /// An instance opened on the stand-in as a caller opens it, deleted when disposed.
    /// </summary>
    sealed class OpenInstance : IDisposable
    {
        public readonly CYRITIAInstrumentClass Cyritia = new CYRITIAInstrumentClass();

        public OpenInstance(string name = "Fixture A", uint comPort = 3)
        {
            Cyritia.CyritiaIntf_Init(null, comPort, name, 1000);
        }

        public void Dispose()
        {
            Cyritia.DeleteInstance();
        }

        /// <summary>
        /// Runs a Send...Req form and returns the confirm that its mail handler received.
        /// </summary>
        public T Mail<T>(CyritiaPrimitiveType confirm, Action send) where T : struct
        {
            T? received = null;
            MailHandlerDef handler = (instance, mail, length) => received = Marshal.PtrToStructure<T>(mail);
            Cyritia.InstallMailHandler(handler, confirm);
            send();
            Cyritia.UninstallMailHandler(handler);
            Assert.True(received.HasValue, confirm + " was not delivered");
            return received.Value;
        }
    }
}
