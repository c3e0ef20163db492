/*
 * Declares a lesson record whose F_BeginTime and F_EndTime are strings, not DateTime, so any time
 * comparison needs parsing first; an indexer gives field access by name.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_Lesson
    {
        Int32 F_Id { get; set; }
        String F_Name { get; set; }
        String F_Info { get; set; }
        String F_TimePlace { get; set; }
        String F_BeginTime { get; set; }
        String F_EndTime { get; set; }
        DateTime F_AddDate { get; set; }
        DateTime F_UpdateDate { get; set; }
        Int32 F_UserId { get; set; }
        Int32 F_TypeId { get; set; }
        Object this[String name] { get; set; }
    }
}
