/*
 * Declares a per-term charge record shaped like the charge item but keyed on F_TermId and
 * F_HostelRoomBedId instead of month and charge type, with Decimal F_Num and F_ChargeNum and an
 * F_IsCharge flag.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_HostelTermCharge
    {
        Int32 F_Id { get; set; }
        Int32 F_HostelYearId { get; set; }
        Int32 F_TermId { get; set; }
        Int32 F_HostelId { get; set; }
        Int32 F_HostelRoomId { get; set; }
        Int32 F_HostelRoomBedId { get; set; }
        Decimal F_Num { get; set; }
        Boolean F_IsCharge { get; set; }
        Decimal F_ChargeNum { get; set; }
        DateTime F_AddDate { get; set; }
        DateTime F_UpdateDate { get; set; }
        Int32 F_UserId { get; set; }
        String F_Name { get; set; }
        Int32 F_TypeId { get; set; }
        Object this[String name] { get; set; }
    }
}
