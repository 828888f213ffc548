namespace Install
{
    /// <summary>
    /// A source column and the vCard field it is mapped to.
    /// </summary>
    public class MappingClass
    {
        public string ExcelColumn { get; set; }
        public string VCardColumn { get; set; }
    }
}
