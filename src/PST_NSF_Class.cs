namespace Install
{
    /// <summary>
    /// A database file and one of its folders; selectedDir equals fileName for the database itself.
    /// </summary>
    public class PST_NSF_Class
    {
        public string fileName { get; set; }
        public string selectedDir { get; set; }
    }
}
