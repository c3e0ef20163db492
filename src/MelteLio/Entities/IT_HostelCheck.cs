/*
 * Declares a check record tied by id to a hostel, room and bed, with an F_IsIn flag, F_CheckDate
 * and a name-keyed indexer. Besides the id properties it exposes get-only related objects for the
 * user, type, bed, room and hostel, so callers working through this interface can read the linked
 * records but not replace them.
 */
namespace MelteLio.Entities
{
    using System;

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

        /// <summary>操作人</summary>
        T_User T_User { get; }

        /// <summary>宿舍类型</summary>
        T_Type T_Type { get; }

        /// <summary>入住人</summary>
        T_HostelRoomBed T_HostelRoomBed { get; }

        /// <summary>宿舍</summary>
        T_HostelRoom T_HostelRoom { get; }

        /// <summary>宿舍楼</summary>
        T_Hostel T_Hostel { get; }
    }
}
