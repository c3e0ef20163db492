// Stand-in for the XCode ORM (XCode.Cache): the entity caches behind Meta.Cache and Meta.SingleCache, written from
// this project's callers. Both read the database again after any write through the same DAL.
using System;

namespace XCode.Cache
{
    /// <summary>A cache of single entities by key.</summary>
    public interface ISingleEntityCache<TKey, TEntity>
    {
        TEntity this[TKey key] { get; }
    }

    /// <summary>The whole table in memory.</summary>
    public class EntityCache<TEntity> where TEntity : Entity<TEntity>, new()
    {
        EntityList<TEntity> _entities;
        Int32 _version = -1;

        public EntityList<TEntity> Entities
        {
            get
            {
                var version = Entity<TEntity>.Meta.DBO.Version;
                var entities = _entities;
                if (entities == null || version != _version)
                {
                    entities = Entity<TEntity>.FindAll();
                    _entities = entities;
                    _version = version;
                }
                return entities;
            }
        }

        public TEntity Find(Predicate<TEntity> match) { return Entities.Find(match); }
    }

    /// <summary>Entities by their key.</summary>
    public class SingleEntityCache<TEntity> : ISingleEntityCache<Object, TEntity> where TEntity : Entity<TEntity>, new()
    {
        public TEntity this[Object key]
        {
            get
            {
                var keys = Entity<TEntity>.Meta.Table.PrimaryKeys;
                return keys.Count == 1 ? Entity<TEntity>.Find(keys[0], key) : null;
            }
        }
    }
}
