/*
 * Reads single values out of a DataSet by table, row and column. A missing data set, table, row or
 * column gives null or an empty string instead of an exception. The string lookups build on the
 * row lookup, and the integer lookup builds on the string lookup.
 */
using System;
using System.Data;

namespace FENDANIA.Client.Stock
{
  public static class DataUtils
  {
    public static DataRow GetTableDataRow(DataSet dataSet, string tableName, int row)
    {
      if ((dataSet != null) && dataSet.Tables.Contains(tableName) && (dataSet.Tables[tableName].Rows.Count > row))
        return dataSet.Tables[tableName].Rows[row];
      return null;
    }

    public static string GetRowColumnValue(DataRow dataRow, string columnName)
    {
      if ((dataRow != null) && dataRow.Table.Columns.Contains(columnName))
        return dataRow[columnName].ToString();
      return "";
    }

    public static string GetRowColumnValue(DataSet dataSet, string tableName, string columnName, int row = 0)
    {
      return GetRowColumnValue(GetTableDataRow(dataSet, tableName, row), columnName);
    }

    public static int GetRowColumnValueToInt(DataRow dataRow, string columnName)
    {
      string value = GetRowColumnValue(dataRow, columnName);
      // An empty string, which is also what a missing row or column gives, yields 0. Any other
      // text goes to int.Parse.
      if (!string.IsNullOrEmpty(value))
        return int.Parse(value);
      return default;
    }
  }
}
