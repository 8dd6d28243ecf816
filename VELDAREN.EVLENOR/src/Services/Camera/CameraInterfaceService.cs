/*
 * Exposes Hikvision camera, area, alarm-output and event-subscription operations by forwarding
 * each call to the static Function methods of the Hikvision interface and returning their results
 * as object. The class keeps no state, so its methods can be called in any order.
 */
using System;
using System.Reflection.Emit;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.Core.Utilities;
using VELDAREN.EVLENOR.IServices.Camera;
using VELDAREN.OBDELIA.Hikvision.Interface;

namespace VELDAREN.EVLENOR.Services.Camera
{
    public class CameraInterfaceService: ICameraInterfaceService, IDependency
    {
        public object ControlCameraMove(string cameraIndexCode, int action, string command, int speed, int presetIndex)
        {

            return Function.ControlCameraMove(cameraIndexCode, action, command, speed, presetIndex);
        }

        public object GetCameraDetail(string vStrCameraIndexCode)
        {
            return Function.GetCameraDetail(vStrCameraIndexCode);
        }

        public object GetCameraIndexList(int pageNo, int pageSize)
        {
            return Function.GetCameraIndexList(pageNo, pageSize);
        }

        public object GetCameraOnlineStatus(string[] vStrCameraIndexCodes)
        {
            return Function.GetCameraOnlineStatus(vStrCameraIndexCodes);
        }

        public object GetCameraPreviewURLs(string vStrCameraIndexCode, int vIntStreamType, string vStrProtocol)
        {
            return Function.GetCameraPreviewURLs(vStrCameraIndexCode, vIntStreamType, vStrProtocol);
        }

        public object GetChildAreas(string vStrParentAreaCode)
        {
            return Function.GetChildAreas(vStrParentAreaCode);
        }

        public object GetRootArea()
        {
            return Function.GetRootArea();
        }

        public object GetSubResources(string vStrRegionIndexCode)
        {
            return Function.GetSubResources(vStrRegionIndexCode);
        }

        public object SearchAreaAlarmOuts(string vStrAreaCode)
        {
            return Function.SearchAreaAlarmOuts(vStrAreaCode);
        }

        public object SetAlarmOut(string vStrAlarmCode, int vIntDelayTime)
        {
            // The output is first switched with value 1; the value 0 is only sent if this call's
            // ReturnMsg equals "success" ignoring case.
            var result = Function.SetAlarmOut(vStrAlarmCode, 1);
            if(result.ReturnMsg.ToLower() == "success")
            {
                // Blocks the calling thread for the delay in seconds, e.g. 5 gives 5000 ms, before
                // the second switch.
                System.Threading.Thread.Sleep(vIntDelayTime*1000);
                result = Function.SetAlarmOut(vStrAlarmCode, 0);
            }
            // Returns true whatever either call reported.
            return true;
        }

        public object SubscriptionEventByTypes(int[] vIntEventTypes,string vStrEventDest,int vIntSubType,int[] vIntEventLvl)
        {
            return Function.SubscriptionEventByTypes(vIntEventTypes, vStrEventDest, vIntSubType, vIntEventLvl);
        }

        public object QuerySubscriptions()
        {
            return Function.QuerySubscriptions();
        }

        public object UnSubscriptionByEventTypes(int[] vIntEventTypes)
        {
            return Function.UnSubscriptionByEventTypes(vIntEventTypes);
        }

        public object GetCameraPlaybackURLs(string vStrCameraIndexCode, string vStrRecordLocation, string vStrProtocol, int vIntTransmode, DateTime vDtmBeginTime, DateTime vDtmEndTime, string vStrUUID = "")
        {
            // Maps onto the V2 call, moving the begin and end times ahead of the location and
            // passing an empty string, "rtp" and 0 as its last three arguments.
            return Function.GetCameraPlaybackURLsV2(vStrCameraIndexCode, vDtmBeginTime, vDtmEndTime, vStrRecordLocation, vStrProtocol, vIntTransmode, vStrUUID,"", "rtp", 0);
        }
    }
}
