/*
 * Stops or starts a Windows service by name and waits up to 30 seconds for it to reach the target
 * state. A service already in that state is left alone.
 */
using System;
using System.ServiceProcess;

namespace AttestOnlineSync.Helpers
{
    class NetUtilWrapper
    {
        public static void Stop(string servicename)
        {
            using ServiceController ctrl = new ServiceController();
            ctrl.ServiceName = servicename;
            try
            {
                if (ctrl.Status != ServiceControllerStatus.Stopped)
                {
                    ctrl.Stop();
                    TimeSpan timeout = new TimeSpan(0, 0, 30);
                    ctrl.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a timeout from WaitForStatus or an unknown service name, is
                // rethrown as a plain Exception that carries only the message and has no inner
                // exception.
                throw new Exception("Failed: " + ex.Message);
            }
        }

        public static void Start(String servicename)
        {
            using ServiceController ctrl = new ServiceController(servicename);
            try
            {
                TimeSpan timeout = new TimeSpan(0, 0, 30);
                if (ctrl.Status != ServiceControllerStatus.Running)
                {
                    ctrl.Start();
                    ctrl.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failed: " + ex.Message);
            }
        }
    }
}
