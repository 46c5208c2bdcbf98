namespace vsoftware_comman_api
{
    /// <summary>
    /// A row of the migration log: one folder and how many of its items were saved.
    /// </summary>
    public class savingLogProgress
    {
        public string mailbox_name { get; set; }
        public string folder_path { get; set; }
        public int loaded_message_count { get; set; }
        public int saved_message_count { get; set; }
    }
}
