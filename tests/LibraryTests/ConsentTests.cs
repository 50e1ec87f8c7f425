using System;
using ManageabilityStack;
using Tests;
using Xunit;
using States = ManageabilityStack.AmtUserConsent.OptInStates;

namespace LibraryTests
{
    public class ConsentDevice : IDisposable
    {
        public const string Address = "127.0.0.12";
        public readonly AmtDevice.DeviceServer Server = StandIn.Start(Address, 16992);
        public void Dispose() { Server.Stop(); }
    }

    /// <summary>User consent and control mode through AmtUserConsent.</summary>
    public class ConsentTests : IClassFixture<ConsentDevice>, IDisposable
    {
        readonly ConsentDevice device;
        /// <summary>
        /// This initializer runs for each test object before the constructor body, which then
        /// builds consent on top of it.
        /// </summary>
        readonly AmtSystem system = StandIn.Connect(ConsentDevice.Address, 16992);
        readonly AmtUserConsent consent;

        public ConsentTests(ConsentDevice device) { this.device = device; consent = new AmtUserConsent(system); }

        public void Dispose() { system.Dispose(); }

        [Fact]
        public void ConsentIsAskedGrantedAndCancelled()
        {
            // A session starts as NotStarted because every test that opens one cancels it again.
            Assert.Equal(States.NotStarted, consent.OptInState);
            Assert.True(consent.StartOptIn());
            Assert.Equal(States.Displayed, consent.OptInState);
            // The user reads the code off the device's screen.
            Assert.True(consent.SendUserCode(uint.Parse(device.Server.Device.OptInCode)));
            Assert.Equal(States.Received, consent.OptInState);
            Assert.True(consent.CancelOptIn());
            Assert.Equal(States.NotStarted, consent.OptInState);
        }

        [Fact]
        public void WrongCodeIsRefused()
        {
            consent.StartOptIn();
            // XOR with 1 flips the lowest bit, so the code sent always differs from the right one;
            // 4821, for example, becomes 4820. The refused code leaves the session at Displayed.
            Assert.False(consent.SendUserCode(uint.Parse(device.Server.Device.OptInCode) ^ 1));
            Assert.Equal(States.Displayed, consent.OptInState);
            consent.CancelOptIn();
        }

        [Fact]
        public void PolicyIsSetAndReadBack()
        {
            Assert.True(consent.CanModifyOptInPolicy);
            Assert.Equal(AmtUserConsent.OptInRequiredValues.KVM, consent.OptInRequired);
            consent.OptInRequired = AmtUserConsent.OptInRequiredValues.All;
            // A second AmtUserConsent reads the policy back, so the check does not rest on the
            // first object's own state.
            Assert.Equal(AmtUserConsent.OptInRequiredValues.All, new AmtUserConsent(system).OptInRequired);
            // Restoring KVM keeps the opening assertion of this test true, whichever order the
            // tests run in.
            consent.OptInRequired = AmtUserConsent.OptInRequiredValues.KVM;
        }

        [Fact]
        public void ControlModeIsReadAndAdminModeIsNotDisabled()
        {
            Assert.Equal(AmtUserConsent.ControlModes.ADMIN_CONTROL_MODE, consent.CurrentControlMode);
            Assert.Equal(AmtUserConsent.AllowedModes.CLIENT_AND_ADMIN, consent.SupportedControlModes);
            // Disabling client control mode must fail while the device is in admin control mode.
            Assert.False(consent.DisableClientControlMode());
        }

        [Fact]
        public void ScreenIsSwitched()
        {
            // Each switch toggles DefaultScreen between 0 and 1. Starting from 0, two calls leave
            // it at 0 again.
            Assert.True(consent.SwitchSpriteMonitor());
            Assert.Equal("1", device.Server.Device.One("IPS_SecIOService")["DefaultScreen"]);
            Assert.True(consent.SwitchSpriteMonitor());
            Assert.Equal("0", device.Server.Device.One("IPS_SecIOService")["DefaultScreen"]);
        }

        [Fact]
        public void WithoutWsManConsentIsUnsupported()
        {
            // This connection comes from Callers.ConnectSoap. On it, consent reports no support,
            // an unknown control mode and a refused start.
            AmtSystem soap = Callers.ConnectSoap(ConsentDevice.Address);
            AmtUserConsent local = new AmtUserConsent(soap);
            Assert.False(local.OptInSupported);
            Assert.Equal(AmtUserConsent.ControlModes.UNKNOWN, local.CurrentControlMode);
            Assert.False(local.StartOptIn());
            soap.Dispose();
        }
    }
}
