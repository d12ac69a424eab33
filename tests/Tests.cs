/*
 * Tests check that each ePowerDeviceNode's native block is separate and survives collection, and
 * that alerts sent to a handler created in another AppDomain run there, both directly and through
 * a RemoteAlert delegate, with no lifetime lease.
 */
using System;
using System.Runtime.Remoting;
using WMIInterface;
using Xunit;

public class H : RemoteHandlerBase
{
	string log = "";
	protected override void HandleAlert(int EventType)
	{
		// The domain name prefix records where each alert ran, so alerts 1 and 2 run in domain D
		// give "D1D2".
		log += AppDomain.CurrentDomain.FriendlyName + EventType;
	}
	public string Log() { return log; }
}

public class Tests
{
	[Fact]
	public unsafe void NodeOwnsNativeBlock()
	{
		byte* a = (byte*)new ePowerDeviceNode().DeviceNode, b = (byte*)new ePowerDeviceNode().DeviceNode;
		for (int i = 0; i < 100; i++)
		{
			a[i] = 1;
			b[i] = 2;
		}
		GC.Collect();
		for (int i = 0; i < 100; i++)
			Assert.Equal(1, a[i]);
	}

	[Fact]
	public void AlertsRunInHandlerDomainWithNoLease()
	{
		AppDomain d = AppDomain.CreateDomain("D");
		H h = (H)d.CreateInstanceFromAndUnwrap(typeof(H).Assembly.Location, "H");
		RemoteAlert r = h.Alert;
		h.Alert(1);
		r(2);
		Assert.Equal("D1D2", h.Log());
		Assert.Null(RemotingServices.GetLifetimeService(h));
		AppDomain.Unload(d);
	}
}
