/// <summary>
/// Holds one archive entry's name and its complete uncompressed bytes. ZipEntryEnumerator fills it
/// as it reads each entry, and both properties are plain settable fields.
/// </summary>
internal class ZipEntry
{
        private string name;
        private byte[] data;

        public string Name
        {
                get
                {
                        return this.name;
                }
                set
                {
                        this.name = value;
                }
        }

        public byte[] Data
        {
                get
                {
                        return this.data;
                }
                set
                {
                        this.data = value;
                }
        }
}
