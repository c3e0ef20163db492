/*
 * Declares a year record pairing F_Name with an Int32 F_Value, plus audit dates, user and type ids
 * and a name-keyed indexer.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_HostelYear
    {
        Int32 F_Id { get; set; }
        String F_Name { get; set; }
        Int32 F_Value { get; set; }
        DateTime F_AddDate { get; set; }
        DateTime F_UpdateDate { get; set; }
        Int32 F_UserId { get; set; }
        Int32 F_TypeId { get; set; }
        Object this[String name] { get; set; }
    }
}
