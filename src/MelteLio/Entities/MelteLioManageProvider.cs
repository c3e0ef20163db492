/*
 * Gives the common management provider the Admin entity type and adds no members of its own.
 */
using NewLife.CommonEntity;

namespace MelteLio.Entities
{
    public class MelteLioManageProvider : CommonManageProvider<Admin>
    {
    }
}
