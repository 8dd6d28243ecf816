namespace VELDAREN.Core.Extensions.AutofacManager
{
    /// <summary>
    /// 标记接口：实现它的类型由容器注册
    /// </summary>
    public interface IDependency
    {
    }
}
