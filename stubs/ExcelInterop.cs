// Stand-in for Microsoft's Excel interop assembly (Microsoft.Office.Interop.Excel), which is not
// served and whose Excel does not run here. The main form imports the namespace but calls none of
// its members, so this file only makes the namespace exist; ExcelKmlConvert reads workbooks with
// the ExcelDataReader package instead.
namespace Microsoft.Office.Interop.Excel
{
    public interface Workbook
    {
    }
}
