/*
 * Declares a holder for a pointer into unmanaged memory, and a remotable base class whose public
 * Alert passes event codes to a subclass's HandleAlert.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;
using System.ServiceProcess;

namespace WMIInterface
{
  [Serializable]
	unsafe public class ePowerDeviceNode
	{
		unsafe public DEVICE_NODE* DeviceNode;
		unsafe public ePowerDeviceNode()
		{
	      // Takes 100 bytes from the unmanaged heap for the empty DEVICE_NODE pointer.
	      DeviceNode = (DEVICE_NODE *)Marshal.AllocHGlobal(100);
		}		
	}


    public abstract class RemoteHandlerBase : MarshalByRefObject
    {
        abstract protected void HandleAlert(int EventType);

        /// <summary>
        /// Remote callers call this; subclasses supply the handling.
        /// </summary>
        public void Alert(int EventType)
        {
            HandleAlert(EventType);
        }

        public override object InitializeLifetimeService()
        {
            // Ensures lease never times out
            return null;
        }
    }

    public delegate void RemoteAlert(int EventType);

	public struct DEVICE_NODE
	{
	}
}
