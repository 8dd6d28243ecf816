/*
 * Pairs an integer key with display text, both set by the constructor and still settable
 * afterwards.
 */
namespace VELDAREN.Entity.DomainModels.BaseModel
{
    /// <summary>
    /// 下拉列表项
    /// </summary>
    public class DictionaryModel
    {
        public DictionaryModel(int key, string value)
        {
            Key = key;
            Value = value;
        }

        public int Key { get; set; }

        public string Value { get; set; }
    }
}
