namespace MelteLio.Entities
{
    using System;

    /// <summary>
    /// A check-in or check-out record for one bed. F_IsIn tells which, and F_CheckDate holds the
    /// date of the event.
    /// </summary>
    public interface IT_HostelCheck
    {
        Int32 F_Id { get; set; }
        Int32 F_HostelId { get; set; }
        Int32 F_HostelRoomId { get; set; }
        Int32 F_HostelRoomBedId { get; set; }
        Boolean F_IsIn { get; set; }
        String F_Info { get; set; }
        DateTime F_CheckDate { get; set; }
        DateTime F_AddDate { get; set; }
        DateTime F_UpdateDate { get; set; }
        Int32 F_UserId { get; set; }
        String F_Name { get; set; }
        Int32 F_TypeId { get; set; }
        Object this[String name] { get; set; }
    }
}
