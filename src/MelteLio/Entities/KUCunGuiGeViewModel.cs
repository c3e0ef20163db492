/*
 * Holds a single settable string value, F_OutCome, with no logic.
 */
namespace MelteLio.Entities
{
    public class KUCunGuiGeViewModel
    {
        public string F_OutCome { get; set; }
    }
}
