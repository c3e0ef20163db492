/*
 * Generic base that gives entity classes XCode's Entity behaviour, typed to themselves.
 */
using XCode;

namespace MelteLio.Entities
{
    public class MelteLioEntityBase<TEntity> : Entity<TEntity> where TEntity : MelteLioEntityBase<TEntity>, new()
    {
    }
}
