namespace ZenleRex.TaxEngine2021
{
    /// <summary>The members an office's batch of client files uses (004's DocPreview).</summary>
    public partial class TaxEngineManager
    {
        /// <summary>The office's token for the batch download; 0 until the office signs in.</summary>
        public int CurrentOfficeToken;

        /// <summary>A setting of the program, by section and key (ApplicationStorage).</summary>
        public object LookUpDic(string section, string key)
        {
            return ApplicationStorage.GetProperty(section, key);
        }

        /// <summary>The return file's connection, kept open over a batch of writes.</summary>
        public void OpenConnection(bool open)
        {
            if (open && DBDriver != null) DBDriver.Open();
        }

        public void CloseConnection()
        {
            if (DBDriver != null) DBDriver.Close();
        }
    }
}
