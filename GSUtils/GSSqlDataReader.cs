/*
 * Wraps a SqlDataReader so that rows are read by column name, with a database NULL turned into a
 * default: 0, false, an empty string or SqlUtils.DateMinValue. Every typed getter goes through
 * Value, which looks up the column by name and maps DBNull to null; strings also lose their
 * trailing spaces. Read, Close and Dispose pass straight through, and disposing the wrapper
 * disposes the wrapped reader.
 */
using System;
using System.Data.SqlClient;

namespace Syvetix.GSUtils
{
  /// <summary>
  /// A SqlDataReader read by column name, the way the accounting-package code reads its rows
  /// (written <c>(GSSqlDataReader)cmd.ExecuteReader()</c>). A NULL gives the type's empty value: 0, false,
  /// "" or SqlUtils.DateMinValue; text loses the trailing blanks of the package's fixed-width char columns.
  /// </summary>
  public class GSSqlDataReader : IDisposable
  {
    private readonly SqlDataReader reader;

    public GSSqlDataReader(SqlDataReader reader)
    {
      // Rejecting null here means every later member can use reader without checking it.
      if (reader == null) {
        throw new ArgumentNullException("reader");
      }
      this.reader = reader;
    }

    public static explicit operator GSSqlDataReader(SqlDataReader reader)
    {
      return new GSSqlDataReader(reader);
    }

    public SqlDataReader Reader
    {
      get { return reader; }
    }

    public bool Read()
    {
      return reader.Read();
    }

    public void Close()
    {
      reader.Close();
    }

    public void Dispose()
    {
      reader.Dispose();
    }

    public bool IsDBNull(string column)
    {
      // GetOrdinal throws IndexOutOfRangeException for a name that isn't in the result set.
      return reader.IsDBNull(reader.GetOrdinal(column));
    }

    public string GetString(string column)
    {
      object value = Value(column);
      // TrimEnd(' ') drops only spaces: 'AB   ' gives 'AB', while leading spaces and tabs stay.
      return value == null ? "" : Convert.ToString(value).TrimEnd(' ');
    }

    public DateTime GetDate(string column)
    {
      object value = Value(column);
      return value == null ? SqlUtils.DateMinValue : Convert.ToDateTime(value);
    }

    public short GetShort(string column)
    {
      object value = Value(column);
      return value == null ? (short)0 : Convert.ToInt16(value);
    }

    public int GetInt(string column)
    {
      object value = Value(column);
      // Convert.ToInt32 accepts other numeric types and rounds half to even, so a decimal 2.5
      // gives 2. A value outside Int32's range throws OverflowException.
      return value == null ? 0 : Convert.ToInt32(value);
    }

    public long GetLong(string column)
    {
      object value = Value(column);
      return value == null ? 0L : Convert.ToInt64(value);
    }

    public decimal GetDecimal(string column)
    {
      object value = Value(column);
      return value == null ? 0m : Convert.ToDecimal(value);
    }

    public double GetDouble(string column)
    {
      object value = Value(column);
      return value == null ? 0.0 : Convert.ToDouble(value);
    }

    public bool GetBool(string column)
    {
      object value = Value(column);
      // A NULL short-circuits to false before Convert runs.
      return value != null && Convert.ToBoolean(value);
    }

    public byte GetByte(string column)
    {
      object value = Value(column);
      return value == null ? (byte)0 : Convert.ToByte(value);
    }

    private object Value(string column)
    {
      // The indexer throws IndexOutOfRangeException for an unknown name, so a misspelt column
      // fails with an exception instead of returning a default.
      object value = reader[column];
      return value is DBNull ? null : value;
    }
  }
}
