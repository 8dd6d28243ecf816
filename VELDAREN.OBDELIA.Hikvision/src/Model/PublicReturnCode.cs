/*
 * Turns a platform return code string, as found in APIReturnModel.ReturnCode, into a Chinese
 * description through one switch over string constants. Callers pass the code after a Function
 * call to get readable text. "0" yields the success message, and every unlisted value yields the
 * unknown-code message.
 */
namespace VELDAREN.OBDELIA.Hikvision.Model
{
    /// <summary>
    /// 公共返回值操作
    /// </summary>
    public class PublicReturnCode
    {
        /// <summary>
        /// 根据返回码获取对应返回消息
        /// </summary>
        /// <param name="vStrReturnCode">返回码</param>
        /// <returns>返回码对应的返回消息</returns>
        public static string GetAPIReturnErrorMessage(string vStrReturnCode)
        {
            // A C# string switch compares ordinally and case-sensitively, so the exact text must
            // match: "0x0240100a" hits its case, but "0x0240100A", or the same code with a leading
            // space, falls to default.
            switch (vStrReturnCode)
            {
                // Each case matches a whole string, with no prefix or numeric comparison, so every
                // new code needs its own case.
                case "0x02400001":
                    return "系统内部异常";
                case "0x02400004":
                    return "调用提供方服务接口异常";
                case "0x02401000":
                    return "APPKey为空";
                case "0x02401001":
                    return "APPKey对应的合作方不存在";
                case "0x02401002":
                    return "签名为空";
                case "0x02401003":
                    return "签名不正确";
                case "0x02401004":
                    return "API令牌的身份验证失败";
                case "0x02401005":
                    return "API令牌为空";
                case "0x02401006":
                    return "API令牌异常";
                case "0x02401007":
                    return "API令牌过期";
                case "0x02401008":
                    return "API接口未授权";
                case "0x02401009":
                    return "权限验证异常";
                case "0x0240100a":
                    return "参数转换异常，具体错误见异常信息";
                case "0x0240100b":
                    return "API接口调用次数受限";
                case "0x0240100c":
                    return "接口调用统计异常";
                case "0x0240101b":
                    return "合作方IP受限";
                case "0x0240101c":
                    return "合作方MAC受限";
                case "0x0240101d":
                    return "合作方IP、MAC受限";
                case "0x02401021":
                    return "解析请求JSON数据异常";
                case "0x02401022":
                    return "解析返回JSON数据异常";
                case "0x02401023":
                    return "不支持的请求编码字符集";
                case "0x02401030":
                    return "后端服务不可用，原因未知";
                case "0x02401031":
                    return "后端服务连接超时";
                case "0x02401032":
                    return "后端服务连接拒绝";
                case "0x02401033":
                    return "后端服务读数据超时";
                case "0x02401034":
                    return "后端服务断路";
                case "0x02401035":
                    return "hystrix超时";
                case "0x02401036":
                    return "访问频率超过系统限制";
                case "0x02401037":
                    return "后端服务无响应";
                case "0x02401038":
                    return "无可用服务地址";
                case "0x02401039":
                    return "API网关zuul插件异常";
                case "0x0240103a":
                    return "组件未安装";
                case "0x0240103b":
                    return "接口调用频率超过接口限制";
                case "0x0240103c":
                    return "接口不支持http调用";
                case "0x00072001":
                    return "必填参数为空";
                case "0x00072002":
                    return "参数范围不正确";
                case "0x00072003":
                    return "参数格式不正确";
                case "0x00072004":
                    return "返回报文过长";
                case "0x00072005":
                    return "参数不存在";
                case "0x00072006":
                    return "参数内容过长";
                case "0x00052101":
                    return "服务性能已达上限";
                case "0x00052102":
                    return "服务出错";
                case "0x00052103":
                    return "服务响应超时";
                case "0x00052104":
                    return "服务不可用";
                case "0x00072201":
                    return "资源访问未授权";
                case "0x00072202":
                    return "资源不存在";
                case "0x00072203":
                    return "license数量受限";
                case "0x00072204":
                    return "license未提供该功能";
                // This code has its own generic-error entry, separate from the default branch's
                // message for codes that are not listed at all.
                case "0x00052301":
                    return "其他未知的错误";
                // Success is the plain string "0", not a hex form, so "0x00000000" is not
                // recognized as success.
                case "0":
                    return "接口调用成功！";
                // Null also ends up here, since no case matches null; this covers the empty
                // APIReturnModel that Function returns after a swallowed exception, whose
                // ReturnCode is null.
                default:
                    return "未知的错误代码！";
            }
        }
    }
}
