/*
 * Hooks an existing window handle and watches its device-change messages. When a volume arrives or
 * its removal completes, it raises the matching event with the drive-unit bitmask.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MediaTools
{
	public delegate void DeviceVolumeAction(int aMask);

	/// <summary>
	/// Listens to a window's WM_DEVICECHANGE messages and reports volumes that arrive or are
	/// removed, with the drive-unit mask (bit 0 is A:, bit 4 is E:).
	/// </summary>
	public class DeviceVolumeMonitor : NativeWindow
	{
		private const int WM_DEVICECHANGE = 0x0219;
		private const int DBT_DEVICEARRIVAL = 0x8000;
		private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
		private const int DBT_DEVTYP_VOLUME = 0x0002;

		[StructLayout(LayoutKind.Sequential)]
		public struct DEV_BROADCAST_VOLUME
		{
			public int dbcv_size;
			public int dbcv_devicetype;
			public int dbcv_reserved;
			public int dbcv_unitmask;
			public short dbcv_flags;
		}

		public event DeviceVolumeAction OnVolumeInserted;
		public event DeviceVolumeAction OnVolumeRemoved;

		public DeviceVolumeMonitor(IntPtr windowHandle)
		{
			AssignHandle(windowHandle);
		}

		protected override void WndProc(ref Message m)
		{
			// The message goes through the window's normal handling first, so listening here never
			// swallows it.
			base.WndProc(ref m);
			int wParam = m.WParam.ToInt32();
			// Only arrival and removal-complete notifications that carry a structure pointer are
			// read. Every other device-change message returns here.
			if (m.Msg != WM_DEVICECHANGE || m.LParam == IntPtr.Zero || (wParam != DBT_DEVICEARRIVAL && wParam != DBT_DEVICEREMOVECOMPLETE))
				return;
			DEV_BROADCAST_VOLUME volume = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME));
			// Broadcasts for other device types are ignored, so listeners only ever get volume
			// unit masks.
			if (volume.dbcv_devicetype != DBT_DEVTYP_VOLUME)
				return;
			DeviceVolumeAction action = wParam == DBT_DEVICEARRIVAL ? OnVolumeInserted : OnVolumeRemoved;
			if (action != null)
				action(volume.dbcv_unitmask);
		}
	}
}
