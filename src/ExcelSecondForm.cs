namespace Install
{
    /// <summary>
    /// The Excel path maps a table exactly as the CSV path does.
    /// </summary>
    public class ExcelSecondForm : CsvSecondForm
    {
    }
}
