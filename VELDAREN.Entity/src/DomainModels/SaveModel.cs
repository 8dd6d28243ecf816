/*
 * Carries one record to save as field names mapped to their values.
 */
using System.Collections.Generic;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 保存数据：字段名 => 值
    /// </summary>
    public class SaveModel
    {
        public Dictionary<string, object> MainData { get; set; }
    }
}
