/*
 * Declares a charge-item record that ties F_HostelYearId, F_Month, F_HostelId, F_HostelRoomId and
 * F_HostelChargeTypeId together, with a string-keyed indexer for access by field name.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_HostelChargeItem
    {
        Int32 F_Id { get; set; }
        Int32 F_HostelYearId { get; set; }
        Int32 F_Month { get; set; }
        Int32 F_HostelId { get; set; }
        Int32 F_HostelRoomId { get; set; }
        Int32 F_HostelChargeTypeId { get; set; }
        /// <summary>
        /// F_Num and F_ChargeNum are Decimal, so sums of these values avoid binary floating-point
        /// rounding.
        /// </summary>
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
