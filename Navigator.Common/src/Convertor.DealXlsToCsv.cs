/*
 * Reads the first sheet of an .xls or .xlsx workbook through OLE DB, reshapes its columns to a
 * configured layout, checks and rewrites each row, and writes the result to a CSV file. The single
 * method works in stages: it fills a DataTable, then picks and orders source columns by the
 * one-based indices in ExcelColumnOrder. It then gives them the configured field names, validates
 * the gender and two date columns row by row, sets the final column order and hands the table to
 * GenericFunctions.WriteDataTabletoCSV. Failures are reported through the returned
 * OperationResult, and any row error ends the run before the CSV is written.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;

using Common;


namespace Navigator.Common
{
  public partial class Convertor
  {
    /// <summary>
    /// The result starts as success and is switched to failure by any caught exception or rejected
    /// row, with the message then carrying the exception text or the rejection message.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
    public static IOperationResult DealXLStoCSVFileConverter(string dataPath, string outputfilename, bool IsFirstTime, int iCount)
    {
      string ExtensionOfExcelSheet;
      OperationResult excelHeaderResult;
      ExtensionOfExcelSheet = Path.GetExtension(dataPath);
      excelHeaderResult = new OperationResult(true);
      excelHeaderResult.Message = "<status message>";

      try
      {
        String connectionString = "";

        // The upper-cased comparison makes the extension match regardless of case; any other
        // extension leaves the connection string empty, so Open below throws and the outer catch
        // reports it.
        if ((StringUtility.Equals(ExtensionOfExcelSheet, ".Xls")) || (StringUtility.Equals(StringUtility.ToUpper(ExtensionOfExcelSheet), ".XLS")))
        {
          connectionString = String.Format(DataConstants.ExcelXLSConStringProvider, dataPath, DataConstants.ExcelXLSConStringProperties);  // Xls to csv
        }
        else if ((StringUtility.Equals(ExtensionOfExcelSheet, ".Xlsx")) || (StringUtility.Equals(StringUtility.ToUpper(ExtensionOfExcelSheet), ".XLSX")))
        {
          // Uses the same provider template as the .xls branch; only the extended properties
          // differ.
          connectionString = String.Format(DataConstants.ExcelXLSConStringProvider, dataPath, DataConstants.ExcelXLSXConStringProperties);  // Xlxs to csv
        }
        OleDbConnection excelConnection = new OleDbConnection(connectionString);
        OleDbCommand excelCommand = new OleDbCommand();
        excelCommand.CommandType = CommandType.Text;
        excelCommand.Connection = excelConnection;

        OleDbDataAdapter dataAdapter = new OleDbDataAdapter(excelCommand);
        DataTable dataTable = new DataTable("Excel Explorer");

        excelConnection.Open();
        // Only the first table the schema lists is read; a workbook with no sheets makes Rows[0]
        // throw, which the outer catch turns into a failed result.
        DataTable excelSchema = excelConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
        string sheetName = excelSchema.Rows[0]["TABLE_NAME"].ToString();

        excelCommand.CommandText = String.Format(DataConstants.CommandTextforExcel, sheetName, "<command suffix>");
        dataAdapter.SelectCommand = excelCommand;
        dataAdapter.Fill(dataTable);
        excelConnection.Close();

        DataTable OutputDt = new DataTable();
        // The copy keeps the original column order, so the loop below can look up each source
        // column by its original position even after SetOrdinal has reordered dataTable.
        OutputDt = dataTable.Copy();

        String[] array = new String[Configuration.Instance.ExcelColumnOrder.Split('|').Length - 2];
        array = Configuration.Instance.ExcelColumnOrder.Split('|');

        int count = 0;
        int k;
        // Example: an ExcelColumnOrder of "3|1" moves the original third column to position 0 and
        // the original first column to position 1, leaving count at 2.
        for (k = 0; k < array.Length; k++)
        {
          int order = StringUtility.ToInteger(array[k]) - 1;
          string ColumnChecker = OutputDt.Columns[order].ColumnName.Trim();

          dataTable.Columns[ColumnChecker].SetOrdinal(count);
          count++;
        }

        // j is decremented and incremented on each pass, so it stays at count; every pass removes
        // the column at that position until only the count selected columns remain.
        for (int j = count; j < dataTable.Columns.Count; j = j - 1, j++)
        {
          dataTable.Columns.RemoveAt(j);
        }

        // Renaming every column to the prefix plus its index first means the final names assigned
        // below cannot collide with a header still held by another column, which
        // DataColumnCollection would reject as a duplicate.
        for (int i = 0; i < dataTable.Columns.Count; i++)
        {
          dataTable.Columns[i].ColumnName = string.Concat(Configuration.Instance.ExcelFields_Column, i.ToString());
        }

        dataTable.AcceptChanges();
        // Needs at least 13 columns after selection; with fewer, the indexer throws and the outer
        // catch returns the failure.
        dataTable.Columns[0].ColumnName = Configuration.Instance.ExcelFields_ColumnBranch;
        dataTable.Columns[1].ColumnName = Configuration.Instance.ExcelFields_ColumnPatientID;
        dataTable.Columns[2].ColumnName = Configuration.Instance.ExcelFields_ColumnPatientName;
        dataTable.Columns[3].ColumnName = Configuration.Instance.ExcelFields_ColumnGuardianName;
        dataTable.Columns[4].ColumnName = Configuration.Instance.ExcelFields_ColumnAge;
        dataTable.Columns[5].ColumnName = Configuration.Instance.ExcelFields_ColumnGender;
        dataTable.Columns[6].ColumnName = Configuration.Instance.ExcelFields_ColumnDOB;
        dataTable.Columns[7].ColumnName = Configuration.Instance.ExcelFields_ColumnContactNumber;
        dataTable.Columns[8].ColumnName = Configuration.Instance.ExcelFields_ColumnEmailId;
        dataTable.Columns[9].ColumnName = Configuration.Instance.ExcelFields_ColumnAddress;
        dataTable.Columns[10].ColumnName = Configuration.Instance.ExcelFields_ColumnPinCode;
        dataTable.Columns[11].ColumnName = Configuration.Instance.ExcelFields_ColumnProspectID;
        dataTable.Columns[12].ColumnName = Configuration.Instance.ExcelFields_ColumnProspectDate;

        // These two added columns, at indices 13 and 14, receive the reformatted values of columns
        // 6 and 7 in the row loop below.
        dataTable.Columns.Add(Configuration.Instance.ExcelFields_ColumnLastName, typeof(string));
        dataTable.Columns.Add(Configuration.Instance.ExcelFields_ColumnVIPIndicator, typeof(string));

        string temp = string.Empty;
        string[] pinCodes = new string[2];
        pinCodes = Configuration.Instance.OTRFields_ColumnPincode.Split('|');
        string oTRAge = Configuration.Instance.OTRFields_ColumnAge;
        string tempMonth = string.Empty;

        int temp_cnt2 = 0;

        try
        {
          // The culture's short date pattern is compared below with a configured format, and both
          // must agree before any date is rewritten.
          CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
          string datePattern = culture.DateTimeFormat.ShortDatePattern;

          for (int i = 0; i < dataTable.Rows.Count; i++)
          {
            tempMonth = string.Empty;
            // Column 5 is compared against the two '|'-separated values of OTRFields_ColumnPincode
            // and replaced by a fixed string on a match; otherwise an error is counted and traced
            // with the one-based row number and the workbook data source.
            temp = Convert.ToString(dataTable.Rows[i][5]);

            if (StringUtility.Equals(temp, pinCodes[0]))
            {
              dataTable.Rows[i][5] = "<gender value 1>";
            }
            else if (StringUtility.Equals(temp, pinCodes[1]))
            {
              dataTable.Rows[i][5] = "<gender value 2>";
            }
            else
            {
              temp_cnt2++;
              tempMonth = string.Concat("<gender error prefix>", (i + 1).ToString(), "<gender error suffix>", excelConnection.DataSource.Trim());
              System.Diagnostics.Trace.WriteLine(tempMonth);
            }

            // This condition does not depend on the row, so if neither configured pair matches,
            // every row adds one error and the whole file is rejected.
            if (StringUtility.Equals(StringUtility.ToUpper(oTRAge), "<configured date format 1>") && StringUtility.Equals(StringUtility.ToUpper(datePattern), "<culture date pattern 1>"))
            {
              // The value must contain the separator; Convert.ToDateTime then parses it with the
              // current culture, and a failed parse throws into the inner catch, ending the run
              // with that exception's message.
              if (Convert.ToString(dataTable.Rows[i][6]).Contains("<date separator>"))
              {
                dataTable.Rows[i][13] = Convert.ToDateTime(dataTable.Rows[i][6]).ToString("<output date format 1>");
              }
              else
              {
                temp_cnt2++;
                tempMonth = string.Concat("<first date error prefix>", (i + 1).ToString(), "<first date error suffix>", excelConnection.DataSource.Trim());
                System.Diagnostics.Trace.WriteLine(tempMonth);
              }

              if (Convert.ToString(dataTable.Rows[i][7]).Contains("<date separator>"))
              {
                dataTable.Rows[i][14] = Convert.ToDateTime(dataTable.Rows[i][7]).ToString("<output date format 1>");
              }
              else
              {
                temp_cnt2++;
                tempMonth = string.Concat("<second date error prefix>", (i + 1).ToString(), "<second date error suffix>", excelConnection.DataSource.Trim());
                System.Diagnostics.Trace.WriteLine(tempMonth);
              }
            }
            else if (StringUtility.Equals(StringUtility.ToUpper(oTRAge), "<configured date format 2>") && StringUtility.Equals(StringUtility.ToUpper(datePattern), "<culture date pattern 2>"))
            {
              if (Convert.ToString(dataTable.Rows[i][6]).Contains("<date separator>"))
              {
                dataTable.Rows[i][13] = Convert.ToDateTime(dataTable.Rows[i][6]).ToString("<output date format 2>");
              }
              else
              {
                temp_cnt2++;
                tempMonth = string.Concat("<first date error prefix>", (i + 1).ToString(), "<first date error suffix>", excelConnection.DataSource.Trim());
                System.Diagnostics.Trace.WriteLine(tempMonth);
              }

              if (Convert.ToString(dataTable.Rows[i][7]).Contains("<date separator>"))
              {
                dataTable.Rows[i][14] = Convert.ToDateTime(dataTable.Rows[i][7]).ToString("<output date format 2>");
              }
              else
              {
                temp_cnt2++;
                tempMonth = string.Concat("<second date error prefix>", (i + 1).ToString(), "<second date error suffix>", excelConnection.DataSource.Trim());
                System.Diagnostics.Trace.WriteLine(tempMonth);
              }
            }
            else
            {
              temp_cnt2++;
              tempMonth = string.Concat("<date format error prefix>", (i + 1).ToString(), "<date format error suffix>", excelConnection.DataSource.Trim());
              System.Diagnostics.Trace.WriteLine(tempMonth);
            }
          }

          // temp_cnt2 counts errors, not rows, so one row can add up to three; any nonzero count
          // returns before the CSV is written.
          if (temp_cnt2 > 0)
          {
            excelHeaderResult.Success = false;
            excelHeaderResult.Message = "<rows rejected message>";
            return excelHeaderResult;
          }
        }
        catch (Exception ex)
        {
          excelHeaderResult.Success = false;
          excelHeaderResult.Message = ex.Message;
          excelHeaderResult.ErrorMsg = ex.Message;
          return excelHeaderResult;
        }

        // In the final layout the two added columns take positions 6 and 7, so the source DOB and
        // ContactNumber columns moved to 13 and 14 are dropped while their reformatted copies
        // stay.
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnBranch].SetOrdinal(0);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnPatientID].SetOrdinal(1);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnPatientName].SetOrdinal(2);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnGuardianName].SetOrdinal(3);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnAge].SetOrdinal(4);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnGender].SetOrdinal(5);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnLastName].SetOrdinal(6);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnVIPIndicator].SetOrdinal(7);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnEmailId].SetOrdinal(8);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnAddress].SetOrdinal(9);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnPinCode].SetOrdinal(10);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnProspectID].SetOrdinal(11);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnProspectDate].SetOrdinal(12);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnDOB].SetOrdinal(13);
        dataTable.Columns[Configuration.Instance.ExcelFields_ColumnContactNumber].SetOrdinal(14);
        // Index 14 is removed first so that index 13 still points at the DOB column when it is
        // removed.
        dataTable.Columns.RemoveAt(14);
        dataTable.Columns.RemoveAt(13);
        dataTable.AcceptChanges();

        try
        {
          // A write failure marks the result failed but, unlike the other catches, leaves ErrorMsg
          // unset and falls through to the final return.
          GenericFunctions.WriteDataTabletoCSV(dataTable, outputfilename);
        }
        catch (Exception ex)
        {
          excelHeaderResult.Success = false;
          excelHeaderResult.Message = ex.Message;
        }
      }
      catch (Exception except)
      {
        excelHeaderResult.Success = false;
        excelHeaderResult.Message = except.Message;
        excelHeaderResult.ErrorMsg = except.Message;
        return excelHeaderResult;
      }
      return excelHeaderResult;
    }
  }
}
