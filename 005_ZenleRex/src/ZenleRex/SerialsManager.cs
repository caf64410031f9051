using System;

using System.Net.Http;
using Xamarin.Essentials;
using Foundation;

using AppKit;
using CoreGraphics;
using MacFormsManager;

using ZenleRex.TaxEngine;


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
