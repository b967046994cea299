/*
 * Tests LCColor's logic that needs no video hardware: gamma ramps, the colour matrix, the licence
 * server file and refusal rules, profile storage and GPU vendor detection. Each test points the
 * static ProfileStore.Root at its own temporary folder, and some tests write the server file next
 * to the test binaries. Dispose removes both. These are process-wide settings, so parallel runs
 * are turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LCColor.Tests
{
    // Lógica pura do LCColor (sem WPF nem APIs de vídeo do Windows).
    public class LogicTests : IDisposable
    {
        /// <summary>
        /// The GUID is new for each instance, and xUnit builds one instance per test, so no two
        /// tests share a folder.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "lccolor-test-" + Guid.NewGuid().ToString("N"));
        readonly string _serverFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LicenseClient.ServerFileName);

        /// <summary>
        /// This is set before the test body runs, so profiles are read from and written to the
        /// temporary folder.
        /// </summary>
        public LogicTests() { ProfileStore.Root = _dir; }

        public void Dispose()
        {
            if (File.Exists(_serverFile)) File.Delete(_serverFile);
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        [Fact]
        public void GammaNeutralKeepsBaseRampAndWarmLowersBlue()
        {
            ushort[] b = Gamma.Identity();
            // Scaling every entry by 0.9 gives a base ramp that differs from the identity. The
            // test can then tell whether Build keeps the base ramp or rebuilds its own.
            for (int i = 0; i < b.Length; i++) b[i] = (ushort)(b[i] * 0.9);
            Assert.Equal(b, Gamma.Build(new ColorSettings(), b));

            ushort[] warm = Gamma.Build(new ColorSettings { Temperature = 3000 }, b);
            // Index 2 * 256 + 255 is the last entry of the third 256-entry channel, blue. A warm
            // temperature lowers it, while the last red entry, b[255], stays the same.
            Assert.True(warm[2 * 256 + 255] < b[2 * 256 + 255]);
            Assert.Equal(b[255], warm[255]);
        }

        [Fact]
        public void ColorMatrixIdentityAndGrey()
        {
            double[] id = ColorUtil.ColorMatrix(1, 0);
            // The matrix is 3 by 3 in row order, so i % 4 == 0 picks the diagonal, indices 0, 4
            // and 8.
            for (int i = 0; i < 9; i++) Assert.Equal(i % 4 == 0 ? 1.0 : 0.0, id[i], 9);

            // s = 0: vermelho puro vira um cinza (as três saídas iguais); branco fica branco.
            double[] g = ColorUtil.ColorMatrix(0, 0);
            // g[0], g[3] and g[6] are the red input's weights in the three output rows. Row 0 must
            // sum to 1.
            Assert.Equal(g[0], g[3], 9); Assert.Equal(g[0], g[6], 9);
            Assert.Equal(1.0, g[0] + g[1] + g[2], 9);
        }

        [Fact]
        public void ServerUrlFileRules()
        {
            File.WriteAllText(_serverFile, "# servidor\nhttps://127.0.0.1:8443/\n");
            // The line starting with # is skipped, and the trailing slash is dropped from the URL.
            Assert.Equal("https://127.0.0.1:8443", LicenseClient.ServerUrl());
            File.WriteAllText(_serverFile, "http://127.0.0.1/\n");
            // A plain http address is not taken, so the built-in default comes back instead.
            Assert.Equal("https://licencas.example", LicenseClient.ServerUrl());
        }

        [Fact]
        public void ActivateRefusesShortKeyWithoutCall()
        {
            // Servidor apontado para esta máquina: mesmo que houvesse chamada, nada sairia daqui.
            File.WriteAllText(_serverFile, "https://127.0.0.1:9/\n");
            LicenseInfo r = LicenseClient.Activate("ABCD-1234");
            Assert.Equal(LicenseState.Invalid, r.State);
            Assert.False(r.Allowed);
            // The profile folder was never created, so nothing was stored for the refused key.
            Assert.False(Directory.Exists(_dir));
        }

        [Fact]
        public void CheckWithoutStoredLicenceIsMissing()
        {
            File.WriteAllText(_serverFile, "https://127.0.0.1:9/\n");
            LicenseInfo r = LicenseClient.Check();
            Assert.Equal(LicenseState.Missing, r.State);
            Assert.False(r.Allowed);
        }

        [Fact]
        public void ProfileStoreSavesAndLoads()
        {
            List<Profile> ps = new List<Profile> { new Profile { Name = "Noite", Settings = new ColorSettings { Temperature = 3400, Saturation = 60 } } };
            Assert.True(ProfileStore.Save(ps));
            List<Profile> back = ProfileStore.Load();
            Assert.Single(back);
            Assert.Equal("Noite", back[0].Name);
            Assert.Equal(3400, back[0].Settings.Temperature);
            Assert.Equal(60, back[0].Settings.Saturation);
        }

        [Fact]
        public void VendorFromPnpId()
        {
            Assert.Equal(GpuVendor.Nvidia, GpuInfo.VendorFromId(@"PCI\VEN_10DE&DEV_2484"));
            // Matching ignores case, and a null ID gives Unknown rather than an exception.
            Assert.Equal(GpuVendor.Amd, GpuInfo.VendorFromId(@"pci\ven_1002&dev_73bf"));
            Assert.Equal(GpuVendor.Intel, GpuInfo.VendorFromId(@"PCI\VEN_8086&DEV_9BC4"));
            Assert.Equal(GpuVendor.Unknown, GpuInfo.VendorFromId(null));
        }
    }
}
