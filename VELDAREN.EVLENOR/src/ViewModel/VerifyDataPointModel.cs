namespace VELDAREN.EVLENOR.ViewModel
{
    /// <summary>
    /// Input for testing a data point by client ID, topic and slave address. Value1 and Value2 are
    /// floats, so they keep single precision only. VerifyDataPointResult carries the outcome as a
    /// flag, a message and a code.
    /// </summary>
    public class VerifyDataPointModel
    {
        /// <summary>
        /// 数据点名称
        /// </summary>
        public string PointName { get; set; }

        /// <summary>
        /// 客户端ID
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// 主题
        /// </summary>
        public string Topic { get; set; }

        /// <summary>
        /// 从站地址
        /// </summary>
        public int SlaveAddress { get; set; }

        /// <summary>
        /// 值1
        /// </summary>
        public float Value1 { get; set; }

        /// <summary>
        /// 值2
        /// </summary>
        public float Value2 { get; set; }
    }

    /// <summary>
    /// 测试数据点结果
    /// </summary>
    public class VerifyDataPointResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 代码
        /// </summary>
        public int Code { get; set; }
    }
}
