/*
 * Holds the common envelope that Function parses from each reply, mapping the JSON code, msg and
 * data members onto three properties through JsonProperty, so every endpoint's answer deserializes
 * into this one type.
 */
using Newtonsoft.Json;

namespace VELDAREN.OBDELIA.Hikvision.Model
{
    /// <summary>
    /// API接口统一返回消息类
    /// </summary>
    public class APIReturnModel
    {
        #region 变量
        /// <summary>
        /// 返回码
        /// </summary>
        private string _returnCode;
        /// <summary>
        /// 返回消息
        /// </summary>
        private string _returnMsg;
        /// <summary>
        /// 返回数据
        /// </summary>
        private object _returnData;
        #endregion

        #region 属性
        /// <summary>
        /// 返回码
        /// </summary>
        [JsonProperty("code")]
        public string ReturnCode
        {
            get { return _returnCode; }
            set { _returnCode = value; }
        }

        /// <summary>
        /// 返回消息
        /// </summary>
        [JsonProperty("msg")]
        public string ReturnMsg
        {
            get { return _returnMsg; }
            set { _returnMsg = value; }
        }

        /// <summary>
        /// 返回数据
        /// </summary>
        [JsonProperty("data")]
        public object ReturnData
        {
            // Because this is typed object, Json.NET stores a nested JSON object here as a JObject
            // and an array as a JArray, which callers convert to a concrete type themselves.
            get { return _returnData; }
            set { _returnData = value; }
        }
        #endregion
    }
}
