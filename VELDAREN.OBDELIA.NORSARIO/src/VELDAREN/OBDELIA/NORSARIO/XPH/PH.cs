/*
 * Device class with no commands of its own, only the inherited slave address defaulting to 1.
 */
using VELDAREN.OBDELIA.NORSARIO.Base;

namespace VELDAREN.OBDELIA.NORSARIO.XPH;

public class PH : BaseDevice
{
    public PH()
        : base()
    {
    }
}
