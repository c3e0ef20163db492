/*
 * Declares an upgrade setting keyed by F_YearInId, F_YearNum and F_TermId, with an F_IsDo flag and
 * F_Date, plus get-only related T_YearIn, T_Term and T_User objects and a name-keyed indexer.
 */
namespace MelteLio.Entities
{
    using System;

    public interface IT_UpgradeConfig
    {
        Int32 F_Id { get; set; }
        Int32 F_YearInId { get; set; }
        Int32 F_YearNum { get; set; }
        Int32 F_TermId { get; set; }
        Boolean F_IsDo { get; set; }
        DateTime F_Date { get; set; }
        Int32 F_UserId { get; set; }
        Object this[String name] { get; set; }

        /// <summary>年届</summary>
        T_YearIn T_YearIn { get; }

        /// <summary>学期</summary>
        T_Term T_Term { get; }

        /// <summary>操作人</summary>
        T_User T_User { get; }
    }
}
