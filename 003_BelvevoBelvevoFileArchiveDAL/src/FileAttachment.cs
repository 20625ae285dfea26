namespace Belvevo.BelvevoFileArchive.DAL
{
    /// <summary>
    /// Fetches a property's stored value on first use.
    /// </summary>
    public delegate void PropertyLoad();

    /// <summary>
    /// A file stored with an entity: its name and bytes. One read from the repository carries
    /// the name and a loader, and fetches the bytes when Data is first read; BlobAssigned tells
    /// whether the bytes are held, so that a save sends them only then.
    /// </summary>
    public class FileAttachment
    {
        private string fileName;
        private byte[] data;
        private bool blobAssigned;
        private PropertyLoad loader;

        public FileAttachment(string fileName, PropertyLoad loader)
        {
            this.fileName = fileName;
            this.loader = loader;
        }

        public FileAttachment(string fileName, byte[] data)
        {
            this.fileName = fileName;
            this.data = data;
            this.blobAssigned = true;
        }

        public string FileName
        {
            get { return fileName; }
        }

        public bool BlobAssigned
        {
            get { return blobAssigned; }
            set { blobAssigned = value; }
        }

        public byte[] Data
        {
            get
            {
                if (!blobAssigned && loader != null) loader();
                return data;
            }
            set { data = value; }
        }

        public override string ToString()
        {
            return fileName;
        }
    }
}
