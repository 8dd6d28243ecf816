/*
 * Carries a success flag, a message and an optional payload back from service operations.
 */
namespace VELDAREN.Core.Utilities
{
    /// <summary>
    /// 接口统一返回内容
    /// </summary>
    public class WebResponseContent
    {
        public bool Status { get; set; }

        public string Message { get; set; }

        public object Data { get; set; }
    }
}
