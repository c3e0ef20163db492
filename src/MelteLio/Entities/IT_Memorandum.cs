/*
 * Declares a memorandum record with an F_File string, an F_EndDate DateTime, info text and the
 * shared audit and type fields, plus a name-keyed Object indexer.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_Memorandum
    {
        Int32 F_Id { get; set; }
        String F_Name { get; set; }
        String F_File { get; set; }
        DateTime F_EndDate { get; set; }
        DateTime F_AddDate { get; set; }
        DateTime F_UpdateDate { get; set; }
        Int32 F_UserId { get; set; }
        Int32 F_TypeId { get; set; }
        String F_Info { get; set; }
        Object this[String name] { get; set; }
    }
}
