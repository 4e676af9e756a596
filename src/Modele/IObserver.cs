/*
 * Observer contract: Notify receives the Subject that triggers the call.
 */
using System;

namespace MonitoringCameras.Modele
{
	public interface IObserver
	{
		/// <param name="a_Subject">Subject</param>
		void Notify(Subject a_Subject);
	}
}
