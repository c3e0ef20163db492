// Stands in for SyntacticSugar's IsValuable() extension, as ExcelHelperTemplate.ToDataTable calls it (on a PropertyInfo):
// true when the value is there, that is neither null, DBNull nor empty text.
using System;

namespace SyntacticSugar
{
    public static class IsValuableExtensions
    {
        public static bool IsValuable(this object thisValue)
        {
            return thisValue != null && thisValue != DBNull.Value && thisValue.ToString() != "";
        }
    }
}
