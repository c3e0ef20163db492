/*
 * Declares a log record with title, file and info strings and an F_HappenDate kept apart from
 * F_AddDate and F_UpdateDate, plus a name-keyed indexer.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_HostelLog
    {
        Int32 F_Id { get; set; }
        String F_Title { get; set; }
        String F_File { get; set; }
        String F_Info { get; set; }
        DateTime F_HappenDate { get; set; }
        DateTime F_AddDate { get; set; }
        DateTime F_UpdateDate { get; set; }
        Int32 F_UserId { get; set; }
        Int32 F_TypeId { get; set; }
        Object this[String name] { get; set; }
    }
}
