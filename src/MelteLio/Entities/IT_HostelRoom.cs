/*
 * Declares a room record linked to its hostel through F_HostelId, with F_Sex, F_FloorNum and
 * F_BedNum held as Int32 and F_No as String, plus a name-keyed Object indexer.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_HostelRoom
    {
        Int32 F_Id { get; set; }
        String F_Name { get; set; }
        Int32 F_Sex { get; set; }
        String F_No { get; set; }
        Int32 F_HostelId { get; set; }
        Int32 F_FloorNum { get; set; }
        Int32 F_BedNum { get; set; }
        String F_Info { get; set; }
        DateTime F_AddDate { get; set; }
        DateTime F_UpdateDate { get; set; }
        Int32 F_UserId { get; set; }
        Int32 F_TypeId { get; set; }
        Object this[String name] { get; set; }
    }
}
