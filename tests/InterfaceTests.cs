using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ALVOVIK.CYRITIAInstrument;
using Xunit;

namespace ALVOVIK.CYRITIAInstrument.Tests
{
    public class InterfaceTests
    {
        [Fact]
        public void SetCyritiaDllPath_LoadsTheLibraryFromAFolderGivenWithoutSeparator()
        {
            var cyritia = new CYRITIAInstrumentClass();
            Assert.NotEqual(0, cyritia.SetCyritiaDllPath(AppContext.BaseDirectory.TrimEnd('/')));
            Assert.Equal(0, cyritia.SetCyritiaDllPath(Path.Combine(AppContext.BaseDirectory, "missing")));
        }

        [Fact]
        public void Init_OpensAnInstanceUnderTheCallersName()
        {
            using var open = new OpenInstance("Fixture A", 3);
            Assert.NotEqual(0, open.Cyritia.InstanceNumber);
            Assert.Equal("Fixture A", open.Cyritia.InstanceName);
            Assert.Equal(3u, open.Cyritia.UartComPort);
            Assert.Null(open.Cyritia.PortServerName);
        }
    }
}
