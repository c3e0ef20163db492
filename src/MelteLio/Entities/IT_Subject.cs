/*
 * Declares a subject record holding only name, info, audit dates, user and type ids, plus the
 * name-keyed indexer.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_Subject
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
