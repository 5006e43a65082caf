using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Common
{
    /// <summary>Writes a settings file whose content only the current Windows user can read back
    /// (ProtectedData, CurrentUser scope). Each Write adds one item, saved as Base64 in a Data
    /// element of an EncryptedXML document when the writer is closed.</summary>
    public class EncryptedXMLWriter
    {
        private readonly string m_Path;
        private readonly List<byte[]> m_Items = new List<byte[]>();

        public EncryptedXMLWriter(string path)
        {
            m_Path = path;
        }

        public void Write(XmlDocument document)
        {
            Write(document.OuterXml);
        }

        public void Write(string xml)
        {
            m_Items.Add(ProtectedData.Protect(Encoding.UTF8.GetBytes(xml), null, DataProtectionScope.CurrentUser));
        }

        public void Close()
        {
            XmlDocument file = new XmlDocument();
            XmlElement root = file.CreateElement("EncryptedXML");
            file.AppendChild(root);
            foreach (byte[] item in m_Items)
                root.AppendChild(file.CreateElement("Data")).InnerText = Convert.ToBase64String(item);
            file.Save(m_Path);
            m_Items.Clear();
        }
    }

    /// <summary>Reads a file made by EncryptedXMLWriter: Data holds its items as stored, Read()
    /// gives them unprotected.</summary>
    public class EncryptedXMLReader
    {
        private object[] m_Data;

        public EncryptedXMLReader(string path)
        {
            XmlDocument file = new XmlDocument();
            file.Load(path);
            XmlNodeList items = file.DocumentElement.SelectNodes("Data");
            m_Data = new object[items.Count];
            for (int i = 0; i < items.Count; i++)
                m_Data[i] = Convert.FromBase64String(items[i].InnerText);
        }

        public object[] Data
        {
            get { return m_Data; }
        }

        public object[] Read()
        {
            object[] plain = new object[m_Data.Length];
            for (int i = 0; i < m_Data.Length; i++)
                plain[i] = ProtectedData.Unprotect((byte[])m_Data[i], null, DataProtectionScope.CurrentUser);
            return plain;
        }

        public void Close()
        {
            m_Data = null;
        }
    }
}
