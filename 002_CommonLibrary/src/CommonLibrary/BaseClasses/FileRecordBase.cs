namespace CommonLibrary.BaseClasses
{
    /// <summary>
    /// A found file: its name with extension, the folder it is in, its extension and size in bytes.
    /// </summary>
    public class FileRecordBase
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public string Extension { get; set; }

        public long Length { get; set; }

        public string GetFullPath()
        {
            return System.IO.Path.Combine(Path, Name);
        }
    }
}
