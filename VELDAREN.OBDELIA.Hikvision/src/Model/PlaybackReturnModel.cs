/*
 * An empty type with no members, so deserializing into it keeps no reply data.
 */
namespace VELDAREN.OBDELIA.Hikvision.Model
{
    public class PlaybackReturnModel
    {
    }
}
