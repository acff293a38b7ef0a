using System;
using System.Data.SqlClient;

// In namespace Syvetix, not Syvetix.GSUtils: the accounting-package classes (Syvetix.GPUtils) and the SSN
// verification page (Syvetix.WizardPages) name SqlUtils without a using.
namespace Syvetix
{
  /// <summary>
  /// One-statement helpers on a connection the caller has opened.
  /// </summary>
  public static class SqlUtils
  {
    /// <summary>
    /// The accounting package's "no date": its date columns are never NULL and hold 1900-01-01 instead.
    /// </summary>
    public static readonly DateTime DateMinValue = new DateTime(1900, 1, 1);

    /// <summary>
    /// The first column of the first row; null when there is no row, DBNull when the value is NULL.
    /// </summary>
    public static object ExecuteScalar(string sql, SqlConnection con)
    {
      using (SqlCommand cmd = new SqlCommand(sql, con)) {
        return cmd.ExecuteScalar();
      }
    }

    /// <summary>
    /// The command's scalar as an int; no row or NULL gives 0.
    /// </summary>
    public static int ExecuteScalarInt(SqlCommand cmd)
    {
      object value = cmd.ExecuteScalar();
      return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
    }

    public static int ExecuteScalarInt(string sql, SqlConnection con)
    {
      using (SqlCommand cmd = new SqlCommand(sql, con)) {
        return ExecuteScalarInt(cmd);
      }
    }

    /// <summary>
    /// The scalar as a decimal; no row or NULL (a SUM over no rows) gives 0.
    /// </summary>
    public static decimal ExecuteScalarDecimal(string sql, SqlConnection con)
    {
      object value = ExecuteScalar(sql, con);
      return value == null || value is DBNull ? 0m : Convert.ToDecimal(value);
    }

    /// <summary>
    /// Runs the statement and gives the number of rows it changed.
    /// </summary>
    public static int ExecuteNonQuery(string sql, SqlConnection con)
    {
      using (SqlCommand cmd = new SqlCommand(sql, con)) {
        return cmd.ExecuteNonQuery();
      }
    }
  }
}
