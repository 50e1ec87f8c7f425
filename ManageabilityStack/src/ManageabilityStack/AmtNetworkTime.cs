/*
 * Reads and sets the device clock by one of two routes: a typed WS-Management time synchronization
 * object built over system.WsMan.Client when WsMan is present, otherwise the NetworkTimeService
 * given to the constructor. Device times travel as uint clock values and are converted to and from
 * DateTime by Utils.ClockToDate and Utils.DateToClock. Nothing is cached: ClearCache and
 * FetchCache are empty and IsCached just returns true.
 */
using System;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    public class AmtNetworkTime
    {
        NetworkTimeService service = null;
        AmtSystem system = null;

        public Boolean IsCached()
        {
            return true;
        }

        public AmtNetworkTime(NetworkTimeService service, AmtSystem system)
        {
            if (service != null)
            {
                this.service = service;
            }
            this.system = system;
        }

        public void Dispose()
        {
            service = null;
        }

        public void ClearCache()
        {

        }

        public void FetchCache()
        {

        }

        public AmtCallStatus GetLowAccuracyTimeSynch(out DateTime time)
        {
            // MinValue is what callers receive whenever the read fails or throws.
            time = DateTime.MinValue;
            // The WS-Management route takes precedence whenever system.WsMan is set, even if a
            // service was supplied.
            if (system.WsMan != null)
            {
                try
                {
                    // A fresh wrapper is created on every call over the shared WsMan client, and
                    // nothing is kept between calls.
                    AMT_TimeSynchronizationService timeSyncWSMAN = new AMT_TimeSynchronizationService(system.WsMan.Client);
                    uint ltime;
                    AmtCallStatus ret = (AmtCallStatus)timeSyncWSMAN.GetLowAccuracyTimeSynch(out ltime);
                    if(ret != AmtCallStatus.SUCCESS)
                    {
                        return ret;
                    }
                    time = Utils.ClockToDate(ltime);
                    return ret;
                }catch(Exception e)
                {
                    // The exception is reported to WsMan and then turned into FAILED_WEB_CALL
                    // instead of being rethrown.
                    if(system!= null && system.WsMan != null)
                    {
                        system.WsMan.WsmanException(e);
                    }
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }

            
            else
            {
                // This route has no try/catch, so exceptions from the service reach the caller.
                time = DateTime.MinValue;
                uint ltime;
                AmtCallStatus ret = (AmtCallStatus)service.GetLowAccuracyTimeSynch(out ltime);
                if (ret != AmtCallStatus.SUCCESS)
                {
                    return ret;
                }
                time = Utils.ClockToDate(ltime);
                return ret;
            }
        }

        public AmtCallStatus SetHighAccuracyTimeSynch(DateTime newtime)
        {

            if (system.WsMan != null)
            {
                try
                {
                    AMT_TimeSynchronizationService timeSyncWSMAN = new AMT_TimeSynchronizationService(system.WsMan.Client);
                    uint ltime;
                    // The current device clock is read first because SetHighAccuracyTimeSynch
                    // takes it as its first argument, alongside the new time.
                    AmtCallStatus ret = (AmtCallStatus)timeSyncWSMAN.GetLowAccuracyTimeSynch(out ltime);
                    if (ret != AmtCallStatus.SUCCESS)
                    {
                        return ret;
                    }

                    uint ntime = Utils.DateToClock(newtime);
                   // The converted new time is passed for both remaining arguments.
                   ret = (AmtCallStatus)timeSyncWSMAN.SetHighAccuracyTimeSynch(ltime, ntime, ntime);
                   return ret;
                }catch(Exception e)
                {
                    if(system != null && system.WsMan != null)
                    {
                        system.WsMan.WsmanException(e);
                    }
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                uint ltime;
                // As on the WS-Management path, a failed read returns its status; exceptions
                // propagate.
                AmtCallStatus ret = (AmtCallStatus)service.GetLowAccuracyTimeSynch(out ltime);
                if (ret != AmtCallStatus.SUCCESS) return ret;

                uint ntime = Utils.DateToClock(newtime);
            
                return (AmtCallStatus)service.SetHighAccuracyTimeSynch(ltime, ntime, ntime);
            }
        }



    }
}
