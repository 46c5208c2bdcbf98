namespace vsoftware_comman_api
{
    /// <summary>
    /// A folder name and the name it is replaced with on the server.
    /// </summary>
    public class MappingFolderReplace
    {
        public string source_folder { get; set; }
        public string destination_folder { get; set; }
    }
}
