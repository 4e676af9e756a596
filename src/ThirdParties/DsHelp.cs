using System;
using System.Runtime.InteropServices;
using DirectShowLib;
using MonitoringCameras.Modele;

namespace MonitoringCameras.ThirdParties
{
	/// <summary>
	/// DirectShow helpers.
	/// </summary>
	public static class DsHelp
	{
		/// <summary>
		/// Finds the IAMStreamConfig of the filter's pin in a_Category and, when asked, shows that
		/// pin's property pages; returns null when the pin has none.
		/// </summary>
		public static IAMStreamConfig GetStreamConfigAndShowCapPinDialog(ICaptureGraphBuilder2 a_CapGraph, IBaseFilter a_CapFilter, IntPtr a_Handle, Guid a_Category, bool a_bShowDialog)
		{
			object o;
			int hr = a_CapGraph.FindInterface(a_Category, MediaType.Video, a_CapFilter, typeof(IAMStreamConfig).GUID, out o);
			DsError.ThrowExceptionForHR(hr);
			IAMStreamConfig asc = o as IAMStreamConfig;

			ISpecifyPropertyPages pProp = o as ISpecifyPropertyPages;
			if (a_bShowDialog && pProp != null)
			{
				DsCAUUID caGUID;
				hr = pProp.GetPages(out caGUID);
				DsError.ThrowExceptionForHR(hr);

				// Modal: it returns once the user closes the frame.
				hr = WebCamStream.OleCreatePropertyFrame(a_Handle, 0, 0, "Capture format", 1, ref o, caGUID.cElems, caGUID.pElems, 0, 0, IntPtr.Zero);
				Marshal.FreeCoTaskMem(caGUID.pElems);
				DsError.ThrowExceptionForHR(hr);
			}
			return asc;
		}
	}
}
