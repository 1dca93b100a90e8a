namespace Contract.FTP.Model
{
    /// <summary>
    /// One entry of a remote listing; Type is the extension, or the folder image key.
    /// </summary>
    public class FtpObjectModel
    {
        public string Name { get; set; }

        public string Type { get; set; }
    }
}
