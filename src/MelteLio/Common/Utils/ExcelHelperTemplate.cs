/*
 * Fills an XLS template workbook with DataTable rows, and turns object lists or dictionary lists
 * into DataTables or lists of dictionaries. The two export methods load the template read-only,
 * write rows from a start row into a named sheet, then save to a separate target path, so the
 * template file is never written. The converters take column names, and where possible numeric
 * column types, from the first list element and load each element as one row. The field pairs of
 * the export methods name DataTable columns, and these can be the property or key names the
 * converters produce.
 */
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using SyntacticSugar;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// Every member is static and works only on its arguments, so calls need no set order.
    /// </summary>
    public class ExcelHelperTemplate
    {

        /// <param name="fields">string "cell num" "__features__({filed_name})"</param>
        public static void DataTableToExcel(string templatePath, string targetPath, DataTable data,
           int startRow, List<string[]> fields, string sheetName = "Sheet1")
        {
            HSSFWorkbook hssfworkbook = null;
            // FileShare.ReadWrite lets the template open even while another process has it open
            // for writing.
            using (FileStream file = File.Open(templatePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The whole workbook is read into memory, so the file handle is released before
                // any writing starts.
                hssfworkbook = new HSSFWorkbook(file);
                file.Close();
            }
            ISheet sheet = hssfworkbook.GetSheet(sheetName);

            // Data row i goes to sheet row startRow + i, so with startRow 3 and two data rows,
            // sheet rows 3 and 4 are written.
            for (int i = 0; i < data.Rows.Count; i++)
            {
                IRow row = sheet.CreateRow(startRow + i);

                // Each field is a pair: element 0 is the zero-based column index as text, read
                // with int.Parse, so a non-numeric entry throws FormatException; element 1 is the
                // DataTable column name. For example, {"2","Name"} writes the Name value into
                // column C.
                foreach (string[] field in fields)
                {
                    //添加单元格内容

                    row.CreateCell(int.Parse(field[0])).SetCellValue(data.Rows[i][field[1].ToString()].ToString());
                }
            }
            //保存为Excel文件
            using (FileStream ofile = new FileStream(targetPath, FileMode.Create, FileAccess.ReadWrite))
            {
                hssfworkbook.Write(ofile);
                ofile.Close();
            }
            hssfworkbook.Close();
        }
        /// <summary>
        /// Works like DataTableToExcel, but also writes every DataTable column name into sheet row
        /// 0, in column order.
        /// </summary>
        public static void DataTableToExcelWithHeader(string templatePath, string targetPath, DataTable data,
          int startRow, List<string[]> fields, string sheetName = "Sheet1")
        {
            // Row 0 holds the header, so data starting at row 0 would overwrite it; the method
            // returns without opening the template or creating the target.
            if (startRow == 0)
            {
                return;
            }
            HSSFWorkbook hssfworkbook = null;
            using (FileStream file = File.Open(templatePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                hssfworkbook = new HSSFWorkbook(file);
                file.Close();
            }

            ISheet sheet = hssfworkbook.GetSheet(sheetName);
            // With null data no rows are written, but the template is still saved to the target
            // path.
            if (data != null)
            {
                IRow headerow = sheet.CreateRow(0);
                for (int j = 0; j < data.Columns.Count; j++)
                {
                    // Header cells use column position j while data cells use the field index, so
                    // headers line up with the data only when the fields map column j to index j.
                    headerow.CreateCell(j).SetCellValue(data.Columns[j].ColumnName);
                }

                // Rows 1 to startRow - 1 keep whatever the template holds there.
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    IRow row = sheet.CreateRow(startRow + i);
                    foreach (string[] field in fields)
                    {
                        //添加单元格内容
                        row.CreateCell(int.Parse(field[0])).SetCellValue(data.Rows[i][field[1].ToString()].ToString());
                    }
                }
            }

            //保存为Excel文件
            using (FileStream ofile = new FileStream(targetPath, FileMode.Create, FileAccess.ReadWrite))
            {
                hssfworkbook.Write(ofile);
                ofile.Close();
            }
            hssfworkbook.Close();
        }

        /// <summary>
        /// 将集合数据转换成DataTable
        /// </summary>
        /// <param name="list">集合</param>
        public static DataTable ToDataTableTow(IList list)
        {
            // All columns added here have the default string type, so every value is stored as
            // text.
            DataTable result = new DataTable();
            result.TableName = "List";

            // An empty list returns a table with no columns and no rows.
            if (list.Count > 0)
            {
                // Properties come from the runtime type of list[0] only. A later element that is
                // null or of another type makes GetValue throw, and the catch below handles that.
                var propertys = list[0].GetType().GetProperties();
                foreach (var pi in propertys)
                {
                    result.Columns.Add(pi.Name);
                }

                foreach (var item in list)
                {
                    var tempList = new ArrayList();
                    foreach (var pi in propertys)
                    {
                        try
                        {
                            var obj = pi.GetValue(item, null);
                            tempList.Add(obj);
                        }
                        catch (Exception error)
                        {
                            Log4netHelper.Error(error.Message, error);
                            tempList.Add("");
                        }

                    }
                    var array = tempList.ToArray();
                    // The table has no primary key, so LoadDataRow appends each array as a new
                    // row, and the true argument accepts its changes.
                    result.LoadDataRow(array, true);
                }
            }

            return result;
        }

        public static DataTable ToDataTable<T>(IList<T> list)
        {
            // Passing null leaves the name filter empty, which turns every property into a column.
            return ToDataTable<T>(list, null);
        }

        public static DataTable ToDataTable<T>(IList<T> list, params string[] propertyName)
        {
            //创建属性的集合
            var propertyNames = new List<string>();
            // Calling with no names passes an empty array rather than null; either way an empty
            // filter keeps all properties.
            if (propertyName != null)
            {
                //添加重载参数中的属性集合
                propertyNames.AddRange(propertyName);
            }

            //创建一个DataTable实例
            var result = new DataTable();
            result.TableName = "List";
            //生成DataTable的结构
            if (list.Count > 0)
            {
                //通过反射读取第一个泛型对象的所有属性，
                var propertys = list[0].GetType().GetProperties();
                foreach (var pi in propertys)
                {
                    if (propertyNames.Count == 0)
                    {
                        //添加DataTable的数据列

                        if (pi.IsValuable())
                        {
                            // When IsValuable holds, the column type comes from the first
                            // element's runtime value: decimal, int, double or float give a typed
                            // column, and any other value, null included, gives a string column.
                            // For example, a first Price of 12.5m makes a decimal column, but a
                            // null first Price makes a string column.
                            if (pi.GetValue(list[0], null) is decimal)
                            {
                                result.Columns.Add(pi.Name, typeof(decimal));
                            }
                            else if (pi.GetValue(list[0], null) is int)
                            {
                                result.Columns.Add(pi.Name, typeof(int));
                            }
                            else if (pi.GetValue(list[0], null) is double)
                            {
                                result.Columns.Add(pi.Name, typeof(double));
                            }
                            else if (pi.GetValue(list[0], null) is float)
                            {
                                result.Columns.Add(pi.Name, typeof(float));
                            }
                            else
                            {
                                result.Columns.Add(pi.Name);
                            }

                        }
                        else
                        {
                            // Otherwise the declared property type is used as it stands.
                            result.Columns.Add(pi.Name, pi.PropertyType);
                        }
                    }
                    else
                    {
                        //检测列是否为指定的属性集合中
                        if (propertyNames.Contains(pi.Name))
                        {
                            // The same type choice applies when names are given, but only listed
                            // properties get columns. Names that match no property are ignored,
                            // and columns follow property order, not the order of propertyName.
                            if (!pi.IsValuable())
                            {
                                result.Columns.Add(pi.Name, pi.PropertyType);
                            }

                            else if (pi.GetValue(list[0], null) is decimal)
                            {
                                result.Columns.Add(pi.Name, typeof(decimal));
                            }
                            else if (pi.GetValue(list[0], null) is int)
                            {
                                result.Columns.Add(pi.Name, typeof(int));
                            }
                            else if (pi.GetValue(list[0], null) is double)
                            {
                                result.Columns.Add(pi.Name, typeof(double));
                            }
                            else if (pi.GetValue(list[0], null) is float)
                            {
                                result.Columns.Add(pi.Name, typeof(float));
                            }
                            else
                            {
                                result.Columns.Add(pi.Name);
                            }
                        }
                    }
                }

                //将泛型集合类型转换为DataTable
                for (var i = 0; i < list.Count; i++)
                {
                    //将泛型集合类型的值赋予DataTable的值
                    var tempList = new ArrayList();
                    // Values pass the same name filter as the columns, so each array lines up with
                    // the table's columns position by position.
                    foreach (var pi in propertys)
                    {
                        if (propertyNames.Count == 0)
                        {
                            var obj = pi.GetValue(list[i], null);
                            tempList.Add(obj);
                        }
                        else
                        {
                            if (propertyNames.Contains(pi.Name))
                            {
                                var obj = pi.GetValue(list[i], null);
                                tempList.Add(obj);
                            }
                        }
                    }

                    var array = tempList.ToArray();
                    result.LoadDataRow(array, true);
                }
            }

            return result;
        }

        public static DataTable CreateTable(IList<Dictionary<string, object>> list)
        {
            //创建一个DataTable实例
            var result = new DataTable();
            result.TableName = "List";

            //生成DataTable的结构
            if (list.Count > 0)
            {
                // Columns come from the keys of the first dictionary, in its enumeration order,
                // with types taken from its values.
                var propertys = list[0];
                foreach (var pi in propertys)
                {
                    if (pi.Value is int)
                    {
                        result.Columns.Add(pi.Key, typeof(int));
                    }
                    else if (pi.Value is double)
                    {
                        result.Columns.Add(pi.Key, typeof(double));
                    }
                    else if (pi.Value is decimal)
                    {
                        result.Columns.Add(pi.Key, typeof(decimal));
                    }
                    else if (pi.Value is float)
                    {
                        result.Columns.Add(pi.Key, typeof(float));
                    }
                    else
                    {
                        result.Columns.Add(pi.Key);
                    }
                }

                result.NewRow();

                foreach (var pi in list)
                {
                    var tempList = new ArrayList();
                    // Lookups use the first dictionary's keys, so extra keys in later dictionaries
                    // are dropped and a missing key throws KeyNotFoundException.
                    foreach (var pii in list[0])
                    {
                        var obj = pi[pii.Key];
                        tempList.Add(obj);
                    }

                    var array = tempList.ToArray();
                    result.LoadDataRow(array, true);
                }
            }

            return result;
        }

        public static IList<Dictionary<string, object>> ToListDictionary<T>(IList<T> list)
        {
            IList<Dictionary<string, object>> result = new List<Dictionary<string, object>>();
            // Null or empty input yields an empty list, not null.
            if (list != null && list.Count > 0)
            {
                // Property names from the first element become the keys of every dictionary, each
                // one paired with that element's value.
                var propertys = list[0].GetType().GetProperties();
                for (var i = 0; i < list.Count; i++)
                {
                    var dic = new Dictionary<string, object>();
                    foreach (var pro in propertys)
                    {
                        dic.Add(pro.Name, pro.GetValue(list[i], null));
                    }

                    result.Add(dic);
                }
            }

            return result;
        }
    }
}
