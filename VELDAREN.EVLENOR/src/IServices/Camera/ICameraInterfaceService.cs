namespace VELDAREN.EVLENOR.IServices.Camera
{
    /// <summary>
    /// 相机控制服务端接口类
    /// 定义相关开发的接口类方法
    /// </summary>
    public interface ICameraInterfaceService
    {
        /// <summary>
        /// 获取根区域
        /// </summary>
        /// <returns>返回根节点列表API返回数据</returns>
        object GetRootArea();

        /// <summary>
        /// 获取区域下的报警输出（联动）
        /// </summary>
        /// <param name="vStrAreaCode">区域编号</param>
        /// <returns>区域下报警点数据</returns>
        object SearchAreaAlarmOuts(string vStrAreaCode);
 
        /// <summary>
        /// 设置联动信息
        /// </summary>
        /// <param name="vStrAlarmCode">联动点的Code</param>
        /// <param name="vIntDelayTime">联动时间，单位秒</param>
        /// <returns>是否成功</returns>
        object SetAlarmOut(string vStrAlarmCode, int vIntDelayTime);


        /// <summary>
        /// 获取子区域
        /// </summary>
        /// <param name="vStrParentAreaCode">
        /// 父区域编号，可通过获取根区域接口获取根区域编号，或从查询区域列表获取区域编号。
        /// 指定父区域编号则获取此父区域的子区域信息，指定为空则获取根节点。
        /// </param>
        /// <returns>子区域信息</returns>
        object GetChildAreas(string vStrParentAreaCode);

        /// <summary>
        /// 获取摄像头信息
        /// </summary>
        /// <param name="vStrRegionIndexCode">区域编号</param>
        /// <returns>摄像头信息</returns>
        object GetSubResources(string vStrRegionIndexCode);

        /// <summary>
        /// 分页获取摄像头点位信息列表
        /// </summary>
        /// <param name="pageNo">分页查询的页码</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns>摄像头集合</returns>
        object GetCameraIndexList(int pageNo, int pageSize);


        /// <summary>
        /// 获取摄像头详细信息
        /// </summary>
        /// <param name="vStrCameraIndexCode"> 监控点唯一标识 </param>
        /// <returns>摄像头信息</returns>
        object GetCameraDetail(string vStrCameraIndexCode);

        /// <summary>
        /// 获取摄像头在线状态
        /// </summary>
        /// <param name="vStrCameraIndexCodes">需要获取的摄像头编码indexCode</param>
        /// <returns>返回摄像头是否在线</returns>
        object GetCameraOnlineStatus(string[] vStrCameraIndexCodes);

        /// <summary>
        /// 获取摄像头预览取流URL
        /// </summary>
        /// <param name="vStrCameraIndexCode">摄像头唯一编号</param>
        /// <param name="vIntStreamType">码流类型</param>
        /// <param name="vStrProtocol">取流协议</param>
        /// <returns>摄像头预览取流数据</returns>
        object GetCameraPreviewURLs(string vStrCameraIndexCode, int vIntStreamType, string vStrProtocol);
     
        /// <summary>
        /// 控制摄像头云台
        /// </summary>
        /// <param name="cameraIndexCode">摄像头唯一编号</param>
        /// <param name="action">方向</param>
        /// <param name="command">声控命令</param>
        /// <param name="speed">速度</param>
        /// <param name="presetIndex">预置点</param>
        /// <returns>控制摄像头云台结果</returns>
        object ControlCameraMove(string cameraIndexCode, int action, string command, int speed, int presetIndex);

        /// <summary>
        /// 事件查询--订阅--按事件类型订阅
        /// </summary>
        /// <param name="vIntEventTypes">视频检测事件类型，[“1073741824”]</param>
        /// <param name="vStrEventDest">回调事件的地址</param>
        /// <param name="vIntSubType">订阅报警的类型0-订阅所有，1-订阅订购过的报警输入类设备事件，2-订阅订购过的视频丢失报警及其对应的图片信息事件</param>
        /// <param name="vIntEventLvl">事件级别集合</param>
        /// <returns>按事件类型订阅结果</returns>
        object SubscriptionEventByTypes(int[] vIntEventTypes, string vStrEventDest, int vIntSubType, int[] vIntEventLvl);
     
        /// <summary>
        /// 查询订阅事件
        /// </summary>
        /// <returns>查询订阅事件结果</returns>
        object QuerySubscriptions();

        /// <summary>
        /// 按事件类型取消订阅
        /// </summary>
        /// <param name="vIntEventTypes">事件类型映射JSON数组[12353]</param>
        /// <returns>取消订阅消息</returns>
        object UnSubscriptionByEventTypes(int[] vIntEventTypes);

        /// <summary>
        /// 获取摄像头回放取流URL
        /// </summary>
        /// <param name="vStrCameraIndexCode">摄像头唯一编号</param>
        /// <param name="vStrRecordLocation">存储位置0中心存储1设备存储</param>
        /// <param name="vStrProtocol">取流协议</param>
        /// <param name="vIntTransmode">传输码流协议，1-UDP， 0-TCP</param>
        /// <param name="vDtmBeginTime">查询开始时间</param>
        /// <param name="vDtmEndTime">查询结束时间</param>
        /// <param name="vStrUUID">UUID</param>
        /// <returns>摄像头回放取流URL</returns>
        object GetCameraPlaybackURLs(string vStrCameraIndexCode, string vStrRecordLocation, string vStrProtocol, int vIntTransmode,
            System.DateTime vDtmBeginTime, System.DateTime vDtmEndTime, string vStrUUID);
    }
}
