namespace Install
{
    /// <summary>
    /// The Excel path exports a table exactly as the CSV path does.
    /// </summary>
    public class ExcelReportForm : CsvReportForm
    {
    }
}
