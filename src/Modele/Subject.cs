/*
 * Keeps a list of observers and calls Notify on each one, in registration order, passing itself.
 */
using System;
using System.Collections.Generic;

namespace MonitoringCameras.Modele
{
    public class Subject
    {
        public Subject()
        {
            m_aObservers = new List<IObserver>();
        }

        public void RegisterObserver(IObserver a_Observer)
        {
            m_aObservers.Add(a_Observer);
        }

        public void UnRegisterObserver(IObserver a_Observer)
        {
            m_aObservers.Remove(a_Observer);
        }

        /// <summary>
        /// Call all observers
        /// </summary>
        public void NotifyObservers()
        {
            // Runs on the caller's thread; adding or removing an observer from inside Notify would
            // make this enumerator throw.
            foreach (IObserver observer in m_aObservers)
            {
                observer.Notify(this);
            }
        }

        private List<IObserver> m_aObservers;
    }
}
