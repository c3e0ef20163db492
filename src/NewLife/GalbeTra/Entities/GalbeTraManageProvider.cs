/*
 * Ties the generic common management provider to the Admin entity type, adding nothing else.
 */
using NewLife.CommonEntity;

namespace NewLife.GalbeTra.Entities
{
    public class GalbeTraManageProvider : CommonManageProvider<Admin>
    {
    }
}
