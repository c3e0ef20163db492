/*
 * Declares a bed record linked by F_HostelId, F_HostelRoomId, F_YearInId, F_ClassId and
 * F_StudentId, with F_Bed and F_UpOrDown as strings, an F_IsIn flag and a name-keyed indexer.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_HostelRoomBed
    {
        Int32 F_Id { get; set; }
        Int32 F_HostelId { get; set; }
        Int32 F_HostelRoomId { get; set; }
        Int32 F_YearInId { get; set; }
        Int32 F_ClassId { get; set; }
        Int32 F_StudentId { get; set; }
        String F_Bed { get; set; }
        String F_UpOrDown { get; set; }
        DateTime F_AddDate { get; set; }
        DateTime F_UpdateDate { get; set; }
        Boolean F_IsIn { get; set; }
        Int32 F_UserId { get; set; }
        Int32 F_TypeId { get; set; }
        String F_Name { get; set; }
        Object this[String name] { get; set; }
    }
}
