/*
 * Declares the members of a charge-type record; T_HostelChargeType in this namespace implements
 * it, with its indexer resolving field names through a switch.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_HostelChargeType
    {
        Int32 F_Id { get; set; }
        String F_Name { get; set; }
        String F_Info { get; set; }
        DateTime F_AddDate { get; set; }
        DateTime F_UpdateDate { get; set; }
        Int32 F_UserId { get; set; }
        Int32 F_TypeId { get; set; }
        Object this[String name] { get; set; }
    }
}
