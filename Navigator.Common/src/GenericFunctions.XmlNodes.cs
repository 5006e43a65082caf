using System;
using System.Data;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace Navigator.Common{
    public partial class GenericFunctions{
        /// <summary>
        /// Busca la información del nodo Node en el XmlDocument Xml y retorna la información del nodo
        /// </summary>
        /// <param name="Node">Nombre del nodo a recuperar</param>
        /// <param name="Xml">XmlDocument del que será recuperada la información del Nodo</param>
        /// <returns>La información del nodo Node del XmlDocument Xml</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetElementValueByNode(string Node, XmlDocument Xml)
        {
            string strResult = string.Empty;
            XmlNodeList lstNode = null;

            // GetElementsByTagName matches every element with this name at any depth, in document
            // order; only the first match is read below.
            lstNode = Xml.GetElementsByTagName(Node);
            if (lstNode.Count > 0)
            {
                try
                {
                    // Only the first child is read, so an element holding a comment or child
                    // element before its text yields that node's value, not the text.
                    if (lstNode[0].FirstChild != null)
                        //El nodo vendra siempre en solo una etiqueta StatusCode. Por eso ponemos la posición 0 en nodos[0]
                        strResult = lstNode[0].FirstChild.Value;
                    else
                        strResult = string.Empty;
                }
                catch (Exception) { strResult = string.Empty; }
            }
            // Returns an empty string when the tag is absent, when the element is empty, and when
            // reading the child throws.
            return strResult;
        }

        /// <summary>
        /// Takes the specified Node..
        /// </summary>
        /// <param name="Node">The Node.</param>
        /// <param name="Xml">The XML.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetXMLValueByNode(string Node, XmlDocument Xml)
        {
            string strResult = string.Empty;
            XmlNodeList lstNode = null;
            XmlNode firstnode = null;

            lstNode = Xml.GetElementsByTagName(Node);
            if (lstNode.Count > 0)
            {
                firstnode = lstNode[0];
                // OuterXml includes the element's own tags and attributes, not only its inner
                // content.
                strResult = firstnode.OuterXml;
            }
            else
                strResult = string.Empty;
            return strResult;
        }

        /// <summary>
        /// Busca la información del nodo Node en el XmlDocument Xml y retorna la información del nodo de la posición Index
        /// </summary>
        /// <param name="Node">Nombre del nodo a recuperar</param>
        /// <param name="Xml">XmlDocument del que será recuperada la información del Nodo</param>
        /// <param name="Index">Posición del nodo a obtener</param>
        /// <returns>La información del nodo Node de la posición Index del XmlDocument Xml</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetElementValueByNode(string Node, XmlDocument Xml, int Index)
        {
            string strResult = string.Empty;
            XmlNodeList lstNode = null;
            XmlNode NodoValor = null;

            lstNode = Xml.GetElementsByTagName(Node);

            if (lstNode.Count > 0)
            {
                // An Index at or past the match count, or an element with no children, gives an
                // empty string.
                NodoValor = lstNode[Index] != null ? lstNode[Index].ChildNodes[0] : null;

                // Only a first child named startDate or endDate is read; any other child gives an
                // empty string even when it holds text.
                if (NodoValor != null && (NodoValor.Name == "startDate" || NodoValor.Name == "endDate")
                    && (NodoValor.FirstChild != null))
                    strResult = NodoValor.FirstChild.Value;

                else
                    strResult = string.Empty;
            }
            return strResult;
        }


        #region Statics
        /// <summary>
        /// Gets or sets the navigator configuration.
        /// </summary>
        public static DataSet NavigatorConfiguration
        {
            // Both configuration sets are plain static fields with no locking, so every caller and
            // thread shares one DataSet instance.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_ConfigDataSet; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_ConfigDataSet = value; }
        }

        public static DataSet ServiceConfiguration
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_XmlDataSet; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_XmlDataSet = value; }
        }

        /// <summary>
        /// Gets the MAC address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetMACAddress()
        {
            ManagementClass mc;
            ManagementObjectCollection moc;

            try
            {
                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                moc = mc.GetInstances();
                string MacAddress = string.Empty;

                // Adapters without a hardware address report null and are skipped; the first
                // non-null address in enumeration order wins.
                foreach (ManagementObject mo in moc)
                {
                    if (MacAddress == string.Empty)
                        if (mo["MacAddress"] != null)
                            MacAddress = mo["MacAddress"].ToString();

                    // Each instance is disposed even after an address is found, so the loop still
                    // visits every adapter.
                    mo.Dispose();
                }
                return MacAddress;
            }
            catch (Exception ex)
            {
                // The new exception carries the original as text only, so callers cannot catch the
                // specific WMI exception type.
                throw new Exception(ex.ToString());
            }
        }

        #endregion
    }
}
