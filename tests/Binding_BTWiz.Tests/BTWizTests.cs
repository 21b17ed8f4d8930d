/*
 * Checks BTWiz's static setup under radio conditions driven through the btstub system properties.
 * It covers initialising and reading the adapter state, the enable and discoverability intents,
 * bonded-device queries, the built-in comparators and Cleanup. Each test gets a fresh device table
 * from the constructor, and RadioTest.Dispose calls Cleanup after each test, so a test that needs
 * the adapter calls Init itself.
 */
using System;
using System.Linq;
using Android.Bluetooth;
using Com.Btwiz.Library;
using Xunit;

namespace Binding_BTWiz.Tests
{
	public class BTWizTests : RadioTest
	{
		public BTWizTests ()
		{
			// Five devices, two of them bonded; each row gives the address, name, major class and
			// a yes/no bonded flag.
			DevicesInRange (
				"# address, name, major class, bonded",
				"AA:00:00:00:00:01, My phone, 0x0200, yes",
				"AA:00:00:00:00:02, My laptop, 0x0100, yes",
				"AA:00:00:00:00:03, Headset, 0x0400, no",
				"AA:00:00:00:00:04, Other phone, 0x0200, no",
				"AA:00:00:00:00:05, Printer, 0x0600, no");
		}

		[Fact]
		public void InitAndStateFollowTheRadio ()
		{
			BTWiz.Init (Ctx);
			Assert.True (BTWiz.IsEnabled (Ctx));
			Assert.NotNull (BTWiz.BluetoothAdapter);
			// Switching the state off after Init turns IsEnabled false without a new Init, so the
			// state is read on each call.
			SetProperty ("btstub.state", "off");
			Assert.False (BTWiz.IsEnabled (Ctx));
		}

		[Fact]
		public void InitWithoutBluetoothThrowsDeviceNotSupportBluetooth ()
		{
			SetProperty ("btstub.state", "none");
			// A state of "none" makes Init throw and leaves BluetoothAdapter null.
			Assert.Throws<DeviceNotSupportBluetooth> (() => BTWiz.Init (Ctx));
			Assert.Null (BTWiz.BluetoothAdapter);
		}

		[Fact]
		public void IntentsAskToEnableAndToBeDiscoverable ()
		{
			const string duration = "android.bluetooth.adapter.extra.DISCOVERABLE_DURATION";
			Assert.Equal ("android.bluetooth.adapter.action.REQUEST_ENABLE", BTWiz.EnableBTIntent ().Action);
			var intent = BTWiz.EnableBTDiscoverabilityIntent ();
			Assert.Equal ("android.bluetooth.adapter.action.REQUEST_DISCOVERABLE", intent.Action);
			// The parameterless discoverability intent carries no duration extra, so the lookup
			// falls back to the -1 default. An explicit 300 is stored as given, and the "for ever"
			// variant stores 0.
			Assert.Equal (-1, intent.GetIntExtra (duration, -1));
			Assert.Equal (300, BTWiz.EnableBTDiscoverabilityIntent (300).GetIntExtra (duration, -1));
			Assert.Equal (0, BTWiz.EnableBTDiscoverabilityIntentForEver ().GetIntExtra (duration, -1));
		}

		[Fact]
		public void BondedDevicesAndTheFirstMatch ()
		{
			BTWiz.Init (Ctx);
			var bonded = BTWiz.GetAllBondedDevices (Ctx);
			// Only the two rows flagged yes come back. The addresses are sorted first because the
			// order of the returned devices is not part of the check.
			Assert.Equal (new [] { "AA:00:00:00:00:01", "AA:00:00:00:00:02" }, bonded.Select (d => d.Address).OrderBy (a => a));
			// "Other phone" has the same class but is not bonded, so the bonded search returns "My
			// phone".
			BluetoothDevice phone = BTWiz.FindBondedDevice (Ctx, DeviceMajorComparator.Phone ());
			Assert.Equal ("My phone", phone.Name);
			// No bonded device matches the imaging comparator, so the search returns null rather
			// than throwing.
			Assert.Null (BTWiz.FindBondedDevice (Ctx, DeviceMajorComparator.Imaging ()));
		}

		[Fact]
		public void BondedDevicesBeforeInitAreRefused ()
		{
			// Without Init, and with Dispose having cleared the adapter after any earlier test,
			// the bonded query throws a Java throwable.
			Assert.ThrowsAny<Java.Lang.Throwable> (() => BTWiz.GetAllBondedDevices (Ctx));
		}

		[Fact]
		public void ComparatorsMatchByClassByNameOrBoth ()
		{
			BTWiz.Init (Ctx);
			var bonded = BTWiz.GetAllBondedDevices (Ctx).OrderBy (d => d.Address).ToArray ();
			BluetoothDevice phone = bonded [0], laptop = bonded [1];

			var byClass = new DeviceMajorComparator (0x0100);
			Assert.Equal (0x0100, byClass.MajorDeviceClass);
			Assert.Null (byClass.Name);
			Assert.True (byClass.Match (laptop));
			Assert.False (byClass.Match (phone));

			var byName = new DeviceMajorComparator ("My phone");
			Assert.True (byName.Match (phone));
			Assert.False (byName.Match (laptop));

			// A comparator with both parts matches only when the class and the name both match.
			// The phone has the class but not the name, and the laptop has the name but not the
			// class. Setting Name to "My phone" then makes the phone match.
			var both = new DeviceMajorComparator (0x0200, "My laptop");
			Assert.False (both.Match (phone));
			Assert.False (both.Match (laptop));
			both.Name = "My phone";
			Assert.True (both.Match (phone));

			Assert.True (DeviceMajorComparator.AnyDevice ().Match (laptop));
			Assert.Equal (0x0200, DeviceMajorComparator.Phone ().MajorDeviceClass);
			Assert.Equal ("WEARABLE", Utils.MajorToString (DeviceMajorComparator.Wearable ().MajorDeviceClass));
		}

		[Fact]
		public void CleanupStopsListeningAndForgetsTheAdapter ()
		{
			BTWiz.Init (Ctx);
			var listener = new AcceptListener ();
			BTWiz.ListenForConnectionsAsync ("cleanup", listener);
			WaitFor (() => BTWiz.BTServerSocket != null);
			// Closing a profile proxy with a null proxy must not throw before the Cleanup that
			// follows.
			BTWiz.CloseProfileProxy (1, null);
			BTWiz.Cleanup (Ctx);
			Assert.Null (BTWiz.BTServerSocket);
			Assert.Null (BTWiz.BluetoothAdapter);
			// Stopping the listening socket through Cleanup reports no accept error to its
			// listener.
			Assert.Empty (listener.Errors);
		}
	}
}
