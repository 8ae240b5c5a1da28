/*
 * Same six distance modes, declared separately in HDialogs.Drawing namespace.
 */
namespace HDialogs.Drawing
{
    enum DISTANCE_MODE
    {
        DM_HORIZONTAL,
        DM_VERTICAL,
        DM_NORMAL,
        DM_ANGLE,
        DM_RADIUS,
        DM_DIAMETER
    }
}
