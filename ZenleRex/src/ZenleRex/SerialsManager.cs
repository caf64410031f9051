using System;



using ZenleRex.TaxEngine2021;


namespace ZenleRex
{
    public class SerialsManager
    {
        string m_public;
        string m_private;

        public SerialsManager(string prg, string lic)
        {
        }

        public string PublicKey
        {
            get { return m_public; }
            set { m_public = value; }
        }

        public string PrivateKey
        {
            get { return m_private; }
            set { m_private = value; }
        }

        public string CreateSerial(int id, string url) {
            return url;
        }

        public Boolean IsValid(string key) {
            return true;
        }

        public int GetID(String lic) {
            return 1;
        }

        public String GetInfo(String lic) {
            return ApplicationStorage.CPUId();
        }
    }
}
