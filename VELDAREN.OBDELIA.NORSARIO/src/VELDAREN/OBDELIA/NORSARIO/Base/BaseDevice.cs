/*
 * Base type holding the slave address shared by device classes, defaulting to 1.
 */
namespace VELDAREN.OBDELIA.NORSARIO.Base;

public abstract class BaseDevice
{
    /// <summary>
    /// 从站地址
    /// </summary>
    public int SlaveAddress { set; get; } = 1;
}
