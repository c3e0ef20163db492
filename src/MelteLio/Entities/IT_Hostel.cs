/*
 * Declares the members a hostel entity exposes: a read-write property per F_ column and a
 * string-keyed indexer returning Object, so callers reading by name must cast the result
 * themselves.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_Hostel
    {
        Int32 F_Id { get; set; }
        String F_Name { get; set; }
        String F_Img { get; set; }
        String F_Address { get; set; }
        String F_Phone { get; set; }
        String F_MobilePhone { get; set; }
        String F_Contact { get; set; }
        String F_ManageUser { get; set; }
        DateTime F_AddDate { get; set; }
        DateTime F_UpdateDate { get; set; }
        Int32 F_UserId { get; set; }
        String F_Info { get; set; }
        Int32 F_TypeId { get; set; }
        Object this[String name] { get; set; }
    }
}
